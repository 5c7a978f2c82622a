namespace GALVERIO
{
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    //interfaccia COM della collezione restituita dai metodi che elencano
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _ICLS_COLLECTIONS
    {
        int Count { get; }
        object Item(int index);
        void Add(object item);
    }

    #if NETCF
    #else
        [System.Runtime.InteropServices.ComVisible(true)]
        [System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
    #endif
    public class MGCLS_COLLECTIONS : _ICLS_COLLECTIONS
    {
        private List<object> items = new List<object>();

        public int Count { get { return items.Count; } }

        //indice a base zero
        public object Item(int index) { return items[index]; }

        public void Add(object item) { items.Add(item); }
    }
}
