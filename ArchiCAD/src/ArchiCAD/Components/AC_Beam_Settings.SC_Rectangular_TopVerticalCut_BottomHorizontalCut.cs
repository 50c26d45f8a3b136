/*
 * Declares the rectangular basic-beam state with a vertical top cut and a horizontal bottom cut,
 * and adds only its own Guid and starting settings to SC_Rectangular.
 */
using System;
using ArchiCAD.Base;
using ArchiCAD.Model;
using ArchiCAD.Types;

namespace ArchiCAD.Components
{
    partial class AC_Beam_Settings
    {
        private sealed partial class SC_Rectangular_TopVerticalCut_BottomHorizontalCut : SC_Rectangular
        {
            public override Guid Guid => new Guid("{A8F4A2E4-6C33-475E-AC2E-3AFA3A815C33}");
            /// <summary>
            /// Passes parentGuid through and registers nothing beyond the SC_Rectangular inputs.
            /// </summary>
            public SC_Rectangular_TopVerticalCut_BottomHorizontalCut(Guid parentGuid) : base(parentGuid) { }

            /// <summary>
            /// IsCircleBased false together with AC_Basic gives the rectangular shape; only the two
            /// cut types differ from the vertical/vertical state.
            /// </summary>
            protected override Settings<Model.Settings.Beam> CreateInstanceT() =>
                new Settings<Model.Settings.Beam>(new Model.Settings.Beam
                {
                    BeamType = AC_Elem_Structure.AC_Basic,
                    TopCutType = Model.Settings.Beam.AC_Beam_CutTypes.Vertical,
                    BottomCutType = Model.Settings.Beam.AC_Beam_CutTypes.Horizontal,
                    IsCircleBased = false
                });
        }
    }
}
