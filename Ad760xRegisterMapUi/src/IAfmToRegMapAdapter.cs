/*
 * Declares one string-returning import over configuration inputs, output data and a register map
 * aggregate.
 */
namespace Ad760x.RegisterMapUi
{
    using Ad760x.Afm.DataTransferObjects;

    public interface IAfmToRegMapAdapter
    {
        string Import(ConfigInputs _configInputs, ConfigOutputData _configOutputData, RegisterMapAggregate _registerMapAggregate);
    }
}
