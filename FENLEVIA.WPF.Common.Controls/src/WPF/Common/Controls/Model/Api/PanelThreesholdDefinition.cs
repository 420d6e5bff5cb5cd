using System.Collections.Generic;

namespace FENLEVIA.WPF.Common.Controls.Model.Api
{
    /// <summary>
    /// Above the width Threeshold the panel uses Value columns.
    /// </summary>
    public class PanelThreesholdDefinition
    {
        public double Threeshold { get; }
        public int Value { get; }

        public PanelThreesholdDefinition(double threeshold, int value)
        {
            Threeshold = threeshold;
            Value = value;
        }

        /// <summary>
        /// Ordered from the largest threshold down, as the panel takes the first one below the width.
        /// </summary>
        public static IList<PanelThreesholdDefinition> Default => new List<PanelThreesholdDefinition>
        {
            new PanelThreesholdDefinition(1400, 3),
            new PanelThreesholdDefinition(900, 2),
        };
    }
}
