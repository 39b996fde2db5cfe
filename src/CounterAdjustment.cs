/*
 * A dial adjustment that keeps a running tick count: turning adds the reported difference,
 * pressing resets it to zero, and the count is shown as decimal text.
 */
namespace Zalbevan.LanleTec
{
    using System;

    public class CounterAdjustment : PluginDynamicAdjustment
    {
        private Int32 _counter = 0;

        public CounterAdjustment()
            : base(
                displayName: "Counter",
                description: "Counts rotation ticks",
                groupName: "Adjustments",
                hasReset: true)
        {
        }

        protected override void ApplyAdjustment(String actionParameter, Int32 diff)
        {
            // diff is added as given, so its sign decides whether the count goes up or down.
            this._counter += diff;

            this.AdjustmentValueChanged();
        }
        protected override void RunCommand(String actionParameter)
        {
            this._counter = 0;

            this.AdjustmentValueChanged();
        }
        protected override String GetAdjustmentValue(String actionParameter) => this._counter.ToString();
    }
}
