// Stand-in for the outside memory-map library (not available): the editor kind a bit field asks for.
namespace AnalogDevices.Csa.Evaluation.Devices.Parameters
{
    public enum Widgets { HexBox, DropList, CheckBox }
}
