/*
 * Accumulates access-control flags. Each combine ORs another ControlData's allow and refuse flags
 * into this one, so a flag once set stays set. PackedData overwrites all four flags by decoding
 * one packed char through ControlDataPacking.
 */
namespace com.miletra.authority.control
{
    public class ControlDataCalc : ControlData
    {
        public void combine(ControlData another)
        {
            this.allowAct |= another.AllowAct;
            this.allowAdmin |= another.AllowAdmin;
            this.refuseAct |= another.RefuseAct;
            this.refuseAdmin |= another.RefuseAdmin;
        }

        public void combine(ControlData another, bool combineRefuse)
        {
            this.allowAct |= another.AllowAct;
            this.allowAdmin |= another.AllowAdmin;
            // When combineRefuse is false, only the allow flags can grow and the refuse flags keep
            // their current values.
            if (combineRefuse)
            {
                this.refuseAct |= another.RefuseAct;
                this.refuseAdmin |= another.RefuseAdmin;
            }
        }

        public char PackedData
        {
            set
            {
                this.allowAct = ControlDataPacking.isAllowAct(value);
                this.allowAdmin = ControlDataPacking.isAllowAdmin(value);

                this.refuseAct = ControlDataPacking.isRefuseAct(value);
                this.refuseAdmin = ControlDataPacking.isRefuseAdmin(value);
            }
        }
    }
}
