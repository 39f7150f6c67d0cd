/*
 * Maps each material field to its zero-based grid column, used by GalvetraMaterialRow when it
 * reads cells.
 */
namespace Galvito.Import
{
    public class HxRowConfig
    {
        /// <summary>
        /// Preset layout: the five fields sit in columns 0 to 4 in order, and StartIndex can only
        /// be set here.
        /// </summary>
        public static HxRowConfig Technical()
        {
            return new HxRowConfig()
            {
                StartIndex = 0,
                MaterialCode = 0,
                MaterialName = 1,
                RequirementQuantity = 2,
                BaseUnitOfMeasure = 3,
                BomSequence = 4
            };
        }

        public int StartIndex { get; private set; }

        public int RoutingCode { get; set; }

        public int MaterialCode { get; set; }

        public int MaterialName { get; set; }

        public int RequirementQuantity { get; set; }

        public int BaseUnitOfMeasure { get; set; }

        public int BomSequence { get; set; }
    }
}
