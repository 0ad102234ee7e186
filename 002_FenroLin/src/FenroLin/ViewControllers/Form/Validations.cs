/*
 * Holds one validation rule from the form JSON and evaluates the conditions that gate it. A
 * condition dictionary names a left and a right operand. Each operand is a literal string or, when
 * its source is "variable", the SelectedKey or SelectedValue of a sibling view found by row id.
 * The two strings are compared with == or !=. JsonForm calls isValidationNotRequired to exempt a
 * field and isConditionValid for each required condition.
 */
using System.Collections.Generic;

namespace FenroLin.ViewControllers.Form
{
    public class Validation
    {
        public IFormView view;

        public string type { get; set; }

        public Dictionary<object, object> data { get; set; }

        public List<Dictionary<object, object>> requiredConditions { get; set; }

        public Dictionary<object, object> notRequiredCondition { get; set; }

        /// <summary>
        /// Returns true when the field is exempt from this rule; callerView is not consulted.
        /// </summary>
        public bool isValidationNotRequired(Dictionary<object, object> notRequiredCondition, Dictionary<int, IFormView> views, IFormView callerView)
        {
           
                // A missing operand key reads as the empty string.
                var rightOperand = notRequiredCondition.GetValueOrDefault("rightOperand", "").ToString();
                var leftOperand = notRequiredCondition.GetValueOrDefault("leftOperand", "").ToString();

                string rightValue;
                string leftValue;

                if (notRequiredCondition.GetValueOrDefault("rightOperandSource", "").ToString() == "variable")
                {
                    // The sibling row id is read as text and then parsed, so it may arrive as a
                    // JSON number or a numeric string.
                    var rightsibling = views.GetValueOrDefault(int.Parse(notRequiredCondition.GetValueOrDefault("rightSiblingRowID", -1).ToString()));
                    // Any operand name other than SelectedKey reads SelectedValue, and a null
                    // selection compares as the empty string.
                    rightValue = rightOperand == "SelectedKey" ? (rightsibling.SelectedKey == null ? "" : rightsibling.SelectedKey.ToString()) : (rightsibling.SelectedValue == null ? "" : rightsibling.SelectedValue.ToString());
                }
                else
                {
                    rightValue = rightOperand;
                }

                if (notRequiredCondition.GetValueOrDefault("leftOperandSource", "").ToString() == "variable")
                {
                    var leftsibling = views.GetValueOrDefault(int.Parse(notRequiredCondition.GetValueOrDefault("leftSiblingRowID", -1).ToString()));
                    leftValue = leftOperand == "SelectedKey" ? (leftsibling.SelectedKey == null ? "" : leftsibling.SelectedKey.ToString()) : (leftsibling.SelectedValue == null ? "" : leftsibling.SelectedValue.ToString());
                }
                else
                {
                    leftValue = leftOperand;
                }

                // Comparison is ordinal string equality; a missing or unknown operator returns
                // false, meaning the field is not exempt.
                switch (notRequiredCondition.GetValueOrDefault("conditionOperator", "").ToString())
                {
                    case "==":
                        return leftValue == rightValue;
                    case "!=":
                        return leftValue != rightValue;
                    default:
                        return false;
                }

        }

        /// <summary>
        /// Same evaluation as isValidationNotRequired, kept virtual so a subclass can replace it.
        /// For example, a literal left operand "Yes", a variable right operand naming row 12's
        /// SelectedKey of "Yes" and the operator "==" give true.
        /// </summary>
        public virtual bool isConditionValid(Dictionary<object, object> condition, Dictionary<int, IFormView> views, IFormView callerView)
        {
            
                var rightOperand = condition.GetValueOrDefault("rightOperand", "").ToString();
                var leftOperand = condition.GetValueOrDefault("leftOperand", "").ToString();

                string rightValue;
                string leftValue;

                if (condition.GetValueOrDefault("rightOperandSource", "").ToString() == "variable")
                {
                    var rightsibling = views.GetValueOrDefault(int.Parse(condition.GetValueOrDefault("rightSiblingRowID", -1).ToString()));
                    rightValue = rightOperand == "SelectedKey" ? (rightsibling.SelectedKey == null ? "" : rightsibling.SelectedKey.ToString()) : (rightsibling.SelectedValue == null ? "" : rightsibling.SelectedValue.ToString());
                }
                else
                {
                    rightValue = rightOperand;
                }

                if (condition.GetValueOrDefault("leftOperandSource", "").ToString() == "variable")
                {
                    var leftsibling = views.GetValueOrDefault(int.Parse(condition.GetValueOrDefault("leftSiblingRowID", -1).ToString()));
                    leftValue = leftOperand == "SelectedKey" ? (leftsibling.SelectedKey == null ? "" : leftsibling.SelectedKey.ToString()) : (leftsibling.SelectedValue == null ? "" : leftsibling.SelectedValue.ToString());
                }
                else
                {
                    leftValue = leftOperand;
                }

                // A missing or unknown operator returns false, so the condition does not hold.
                switch (condition.GetValueOrDefault("conditionOperator", "").ToString())
                {
                    case "==":
                        return leftValue == rightValue;
                    case "!=":
                        return leftValue != rightValue;
                    default:
                        return false;
                }

        }

    }

    /// <summary>
    /// Pairs a sibling row id with rules attached to it.
    /// </summary>
    public class SiblingsValidation
    {
        public int siblingRowID { get; set; }

        public List<Validation> validations { get; set; }
    }
}
