using System.Collections.Generic;

namespace DynamicCompiler
{
    public class VariableCollection : List<Variable>
    {
        /// <summary>
        /// Turns a stored expression into readable text: each variable's sign becomes its Text.
        /// </summary>
        public string ToText(string expr)
        {
            if (string.IsNullOrEmpty(expr))
            {
                return expr;
            }
            foreach (Variable v in this)
            {
                expr = expr.Replace(v.sign, v.Text);
            }
            return expr;
        }
    }
}
