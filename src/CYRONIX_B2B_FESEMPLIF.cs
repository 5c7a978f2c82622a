//namespace importato da GALVERIO.cs
namespace CYRONIX_B2B_FESEMPLIF
{
}
