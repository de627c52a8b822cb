/*
 * Delegate for raster layout events, receiving a sender and RasterLayoutArgs.
 */
namespace REPINFRA
{
	public delegate void RasterLayoutEventHandler (object o, RasterLayoutArgs e);

}
