/*
 * Puts a device's travel position into the range editor. For data format 10 the bounds come from
 * the controller's per-index closure and aperture depths. For any other format the function's own
 * bounds are kept and divided by the controller's encoder scale. The multiply and divide flags
 * passed in are ignored in both cases.
 */
using Pridero.Systems.Protocols.DNP;

namespace TordaTor.Devices.Functions {
    public partial class PositionValueControl : RangeValueControl {

        private FunctionController controller;

        public PositionValueControl() {
            InitializeComponent();
        }
        public PositionValueControl(int valueIndex, DMPMenuFunction function, FunctionController controller) 
            : base(valueIndex, function) {
            InitializeComponent();
            this.controller = controller;
        }

        protected override void InitRange(bool multiply, bool divide, RangeValues range) {
            RangeValues rv = range;
            switch (function.Info.DataFormat.Value) {
                case 10:
                    // Format 10 is shown by the base as a percentage between Min and Max, so here
                    // Min and Max are the depths for this value's index, with no scaling.
                    rv.Min = controller.MaxClosureDepth[valueIndex];
                    rv.Max = controller.MaxApertureDepth[valueIndex];
                    multiply = false;
                    divide = false;
                    break;
                default:
                    // Example: Min 0, Max 2000, EncoderScale 10 shows 0...200.
                    rv.Scale = controller.EncoderScale;
                    multiply = false;
                    divide = true;
                    break;
            }
            base.InitRange(multiply, divide, rv);
        }
    }
}
