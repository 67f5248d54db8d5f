using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.ModelDomain.ModelController;
using Ad760x.Afm.ModelDomain.Parts;
using Xunit;

namespace Ad760x.Afm.Tests
{
    public class ModelTests
    {
        [Fact]
        public void DefaultInputsAreValid()
        {
            var inputs = new UserInputs();
            var controller = new ModelController(new PartFactory(), new ModelOutputs());
        }
    }
}
