/*
 * Models the step of a trezor item workflow as an integer from 0 to 7, with one named static
 * property per step and GetState to turn a stored number back into a state.
 */
using System;

namespace NORSATIX.Isor.KartaZajisteni.Data
{
    public class TrezorItemState
    {
        private TrezorItemState(int step)
        {
            this.Step = step;
        }

        public int Step { get; set; }

        /// <summary>
        /// Each access creates a new instance, and Equals is not overridden, so compare Step values
        /// rather than instances. Changing Step on one instance never affects another.
        /// </summary>
        public static TrezorItemState Started { get { return new TrezorItemState(0); } }
        public static TrezorItemState Created { get { return new TrezorItemState(1); } }
        public static TrezorItemState New { get { return new TrezorItemState(2); } }
        public static TrezorItemState Approve1 { get { return new TrezorItemState(3); } }
        public static TrezorItemState Approve2 { get { return new TrezorItemState(4); } }
        public static TrezorItemState Opened { get { return new TrezorItemState(5); } }
        public static TrezorItemState Canceled { get { return new TrezorItemState(6); } }
        public static TrezorItemState Finished { get { return new TrezorItemState(7); } }

        public static TrezorItemState GetState(int step)
        {
            switch (step)
            {
                case 0: return TrezorItemState.Started;
                case 1: return TrezorItemState.Created;
                case 2: return TrezorItemState.New;
                case 3: return TrezorItemState.Approve1;
                case 4: return TrezorItemState.Approve2;
                case 5: return TrezorItemState.Opened;
                case 6: return TrezorItemState.Canceled;
                case 7: return TrezorItemState.Finished;
                // Any step outside 0–7, e.g. a stored 8, throws instead of producing an unnamed
                // state.
                default: throw new ArgumentOutOfRangeException(string.Format("TrezorItemState {0} is not implemented!", step));
            }
        }
    }
}
