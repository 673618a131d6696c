namespace Fenleza.Map
{
  /// <summary>
  /// Raised by LayerManager with the VRT project a tree leaf stands for.
  /// </summary>
  public delegate void VRTViewEventHandler(Fenleza.VRT.VRTRef vr);
}
