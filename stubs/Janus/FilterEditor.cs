// Stand-in for Janus Systems' FilterEditor control (Janus.Windows.FilterEditor, with its condition
// operators in Janus.Data), which no package registry serves: it holds a tree of filter conditions
// and shows them, one line each.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Data
{
    public enum ConditionOperator { Equal, GreaterThan, GreaterThanOrEqualTo, LessThan, LessThanOrEqualTo, BeginsWith, Contains }
    public enum LogicalOperator { And, Or }
}

namespace Janus.Windows.FilterEditor
{
    /// <summary>
    /// The field a condition tests: its key and the type of its values.
    /// </summary>
    public class FilterField
    {
        public string Key { get; set; }
        public TypeCode DataTypeCode { get; set; }
    }

    public class FilterCondition
    {
        public FilterCondition()
        {
            Field = new FilterField();
            Conditions = new List<FilterCondition>();
        }

        public FilterField Field { get; set; }
        public Janus.Data.ConditionOperator ConditionOperator { get; set; }
        // Joins this condition to the ones before it.
        public Janus.Data.LogicalOperator LogicalOperator { get; set; }
        public object Value1 { get; set; }
        public List<FilterCondition> Conditions { get; private set; }
    }

    public class FilterEditor : Control
    {
        private FilterCondition filterCondition;

        public FilterCondition FilterCondition
        {
            get { return filterCondition; }
            set { filterCondition = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (filterCondition == null) return;
            List<FilterCondition> lines = new List<FilterCondition>();
            lines.Add(filterCondition);
            lines.AddRange(filterCondition.Conditions);
            int top = 0;
            foreach (FilterCondition condition in lines)
            {
                TextRenderer.DrawText(e.Graphics, condition.Field.Key + " " + condition.ConditionOperator + " " + condition.Value1, Font, new Point(0, top), ForeColor);
                top += Font.Height + 2;
            }
        }
    }
}
