using System.Collections.Generic;
using System.IO;
using System.Linq;
using Evveto.SharedComponents.Applications.BlockModelConverter.Services;
using Evveto.SharedComponents.Libraries.BlockModels;
using Evveto.SharedComponents.Libraries.GeometryLibrary;
using SharedBlockModelManaged;
using Xunit;

namespace Evveto.SharedComponents.Applications.BlockModelConverter.Tests
{
    public class BlockModelServiceTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test writes its files into a folder
        /// of its own.
        /// </summary>
        private readonly string _folder = TestModel.NewFolder();

        [Fact]
        public void AttributesValuesListGivesEachBlocksValuesInGridOrder()
        {
            using (var service = new BlockModelService())
            {
                Assert.True(service.OpenModel(TestModel.Write(_folder)));
                var values = service.AttributesValuesList();

                // The values are boxed, and Assert.Equal compares them with Equals, so au must
                // come back as double and rock as int: 1.0 would not equal the int 1.
                Assert.Equal(Enumerable.Range(0, 32).Select(v => (object)(double)v), values["au"]);
                Assert.Equal(2.5, values["density"][16]);
                Assert.Equal(new object[] { 1, 2, 2, 2 }, values["rock"].Take(4));
            }
        }

        [Fact]
        public void SaveModelAsGemsWritesIntoTheCacheFolderUnderTheModelName()
        {
            using (var service = new BlockModelService())
            {
                service.FileCacheFolder = Path.Combine(_folder, "cache");
                service.OpenModel(TestModel.Write(_folder));
                string error;

                Assert.True(service.TrySaveGemsModel(out error));
                Assert.True(File.Exists(Path.Combine(_folder, "cache", "Sample")));
            }
        }

        [Fact]
        public void SaveOfAModelFromAGemsProjectRewritesItsWorkspaceAndLeavesTheProject()
        {
            var project = Path.Combine(_folder, "mine.gpr");
            // LoadBlockModel only checks that the project file exists, so any text will do, and
            // the text is kept so that it can be compared after the save.
            File.WriteAllText(project, "GEMS project");
            var workspace = TestModel.Write(_folder, "Pit.bm");
            // ModelFile.Read skips lines that start with '#' and Write never emits them, so
            // finding this line gone proves the workspace file was rewritten.
            File.AppendAllText(workspace, "# hand-written\n");

            using (var service = new BlockModelService())
            {
                service.OpenModel(new GEMSBlockModel(project), "Pit", null);
                // Captured before the save so that the reload below can show that the values
                // survived the round trip.
                var values = service.AttributesValuesList();

                service.SaveModel(service.CurrentModel.FileName);

                Assert.Equal(string.Empty, service.ErrorMessage);
                Assert.Equal("GEMS project", File.ReadAllText(project));
                Assert.DoesNotContain("# hand-written", File.ReadAllText(workspace));
                service.OpenModel(new GEMSBlockModel(project), "Pit", null);
                Assert.Equal(values, service.AttributesValuesList());
            }
        }

        [Fact]
        public void DatamineRefusesAttributeNamesOverEightCharacters()
        {
            using (var service = new BlockModelService())
            {
                // "drydensity" has ten characters, two more than the eight that the Datamine save
                // accepts.
                service.OpenModel(TestModel.Write(_folder, densityName: "drydensity"));
                var target = Path.Combine(_folder, "copy.dm");

                service.SaveModelAs(target, BmSaveModelType.BM_SAVE_DATAMINE_MODEL);

                Assert.Equal(Properties.Resources.Error_DataMine_UnableToSave, service.ErrorMessage);
                Assert.False(File.Exists(target));
            }
        }

        [Fact]
        public void CheckFileExtensionTypeMatchesOnlyTheTypesOwnExtension()
        {
            using (var service = new BlockModelService())
            {
                Assert.True(service.CheckFileExtensionType("pit.mdl", "Surpac"));
                // A name with no extension is not taken as a Surpac file.
                Assert.False(service.CheckFileExtensionType("pit", "Surpac"));
            }
        }

        [Fact]
        public void OpenModelOfAMalformedFileFailsWithTheReason()
        {
            var file = Path.Combine(_folder, "bad.mdl");
            // With a block size of 0 in X, the extents check in ModelFile.Read throws.
            // BlockModelling.Open reports the message and returns an empty Model3, which the
            // service is expected to keep as no model.
            File.WriteAllText(file, "name,x\nextents,10,10,10\nblocksize,0,10,10\n");

            using (var service = new BlockModelService())
            {
                Assert.False(service.OpenModel(file));
                Assert.Contains("a size above 0", service.ErrorMessage);
                Assert.Null(service.CurrentModel.Data);
            }
        }

        [Fact]
        public void ReblockWorksOutEachMethodFromTheSourceBlocksInEachNewBlock()
        {
            using (var service = new BlockModelService())
            {
                service.OpenModel(TestModel.Write(_folder));
                var attributes = new List<ReblockingAttributeStorage>
                    {
                        Attribute("au", BmReportAttributeCalculation.CALCULATION_AVERAGE),
                        Attribute("density", BmReportAttributeCalculation.CALCULATION_AVERAGE_REPLACE_MISSING, replacement: 3),
                        Attribute("rock", BmReportAttributeCalculation.CALCULATION_PROPORTION_HIGHEST_FREQUENCY)
                    };

                // Naming rock as a classification attribute makes the reblock add one proportion
                // attribute per rock code, here rock_1 and rock_2.
                Reblock(service, attributes, new List<string> { "rock" });

                Assert.Equal(string.Empty, service.ErrorMessage);
                var model = service.CurrentModel.Data;
                // An extent of 40 x 40 x 20 cut into blocks of 20 gives 2 x 2 x 1 = 4 new blocks.
                Assert.Equal(4, model.NumberBlocks);
                Assert.Equal(Properties.Resources.Label_ReblockedModel, model.ModelName);
                Assert.StartsWith("Hand-written sample (reblocked from Sample on ", model.ModelDescription);
                var values = service.AttributesValuesList();
                // au averages i + 4j + 16k over i, j in {2I, 2I+1} and k in {0, 1}: 2I + 8J + 10.5.
                Assert.Equal(new object[] { 10.5, 12.5, 18.5, 20.5 }, values["au"]);
                // The missing density of block (0,0,1) counts as 3: (4 x 1 + 3 + 3 x 2) / 8.
                Assert.Equal(new object[] { 1.625, 1.5, 1.5, 1.5 }, values["density"]);
                // Each value is the most frequent rock code among the eight source blocks: in the
                // first block 2 of 8 are rock 1 (0.25) and 6 are rock 2 (0.75).
                Assert.Equal(new object[] { 2, 2, 2, 2 }, values["rock"]);
                Assert.Equal(new object[] { 0.25, 0.0, 0.0, 0.0 }, values["rock_1"]);
                Assert.Equal(new object[] { 0.75, 1.0, 1.0, 1.0 }, values["rock_2"]);
            }
        }

        [Fact]
        public void WeightedAverageUsesTheWeightsReplacementWhereABlockLacksIt()
        {
            using (var service = new BlockModelService())
            {
                service.OpenModel(TestModel.Write(_folder));
                var au = Attribute("au", BmReportAttributeCalculation.CALCULATION_WEIGHTED_AVERAGE);
                au.AttributeWeightColumn = "density";
                au.AttributeWeightReplacementValue = 0.5;

                // Passing null for the classification list means no proportion attributes are
                // added.
                Reblock(service, new[] { au }, null);

                // Block (0,0): au 0, 1, 4, 5 weigh 1; 16 weighs 0.5; 17, 20, 21 weigh 2: 134 / 10.5.
                Assert.Equal(134 / 10.5, (double)service.AttributesValuesList()["au"][0], 12);
            }
        }

        [Fact]
        public void ReblockRefusesATargetThatIsNoGridOrNamesAnAttributeTheModelLacks()
        {
            using (var service = new BlockModelService())
            {
                service.OpenModel(TestModel.Write(_folder));
                var source = service.CurrentModel.Data;

                // The arguments hold three faults: block size 0 in X, lower Y 40 equal to upper Y
                // 40, and the attribute ag, which the sample lacks. All three are reported, in
                // this order, so checking does not stop at the first fault.
                service.Reblock(BmSaveModelType.BM_SAVE_SURPAC_MODEL, new Point3D(0, 20, 20), new Point3D(0, 40, 0), new Point3D(40, 40, 20), new[] { Attribute("ag", BmReportAttributeCalculation.CALCULATION_AVERAGE) }, null);

                Assert.Equal(
                    new[] { "The block size in X must be greater than 0.", "The upper Y must be greater than the lower Y.", "The model has no attribute ag." },
                    service.ErrorMessage.Split('\n').Select(line => line.Trim()));
                // A refused reblock must leave the opened model in place as the same object.
                Assert.Same(source, service.CurrentModel.Data);
            }

            using (var service = new BlockModelService())
            {
                service.Reblock(BmSaveModelType.BM_SAVE_SURPAC_MODEL, null, null, null, null, null);
                // With no model open, only the no-model error is reported, and none about the null
                // arguments.
                Assert.Equal(Properties.Resources.Error_NoModel, service.ErrorMessage);
            }
        }

        [Theory]
        [InlineData(null)]
        [InlineData("<Reblocking")]
        public void ReadReblockParametersOfAMissingOrMalformedFileFails(string content)
        {
            var file = Path.Combine(_folder, "parameters.xml");
            if (content != null)
            {
                File.WriteAllText(file, content);
            }

            using (var service = new BlockModelService())
            {
                // A nonzero return means the read failed.
                Assert.NotEqual(0, service.ReadReblockParameters(file));
                Assert.Contains("Cannot read reblocking parameters", service.ErrorMessage);
            }
        }

        [Fact]
        public void CalculationMethodNamesRoundTripThroughTheirDisplayText()
        {
            foreach (BmReportAttributeCalculation method in System.Enum.GetValues(typeof(BmReportAttributeCalculation)))
            {
                // Every member of the enum, including CALCULATION_AVERAGE_REPLACE_MISSING, must
                // come back unchanged from its display text.
                Assert.Equal(method, BlockModelService.CalculationEnumValueFromString(BlockModelService.CalculationEnumValueToString(method)));
            }

            // The reverse lookup also accepts "Highest Frequency" for the proportion method.
            Assert.Equal(BmReportAttributeCalculation.CALCULATION_PROPORTION_HIGHEST_FREQUENCY, BlockModelService.CalculationEnumValueFromString("Highest Frequency"));
        }

        private static void Reblock(BlockModelService service, IList<ReblockingAttributeStorage> attributes, IList<string> classificationAttributes)
        {
            // The arguments are the target block size 20 x 20 x 20, the lower corner at the origin
            // and the upper corner at (40, 40, 20).
            service.Reblock(BmSaveModelType.BM_SAVE_SURPAC_MODEL, new Point3D(20, 20, 20), new Point3D(0, 0, 0), new Point3D(40, 40, 20), attributes, classificationAttributes);
        }

        private static ReblockingAttributeStorage Attribute(string name, BmReportAttributeCalculation method, double replacement = 0)
        {
            // With no weight column selected and type "double", the replacement value is used only
            // by methods that replace a missing value.
            return new ReblockingAttributeStorage
                {
                    Name = name,
                    AttributeCalculationMethod = method,
                    AttributeWeightColumn = Properties.Resources.ComboNoSelection,
                    ReplacementValue = replacement,
                    AttributeType = "double"
                };
        }
    }
}
