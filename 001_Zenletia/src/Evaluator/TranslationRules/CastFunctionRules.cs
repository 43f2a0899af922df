using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.Evaluator.TranslationRules
{
    using VisualBasicAtoms = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex.VisualBasicAtoms;

    /// <summary>
    /// target-type->cast-function, which no file of the first commit defines. Written from its one
    /// caller (RuleClosure.SolveRecursive, for a target other than C#): it is given the target type
    /// and its answer heads the cast, with the type added as a last argument when the answer is
    /// CTypeFunction. The plainest answer that caller allows for every type is CTypeFunction, the
    /// cast that takes its type as an argument.
    /// </summary>
    public class CastFunctionRules : ClosureAtom
    {
        public CastFunctionRules(Environment env) : base(env) { }

        /// <summary>One argument, the target type; any other count is a failed match.</summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            if (args != Compound.nil && args.cdr == Compound.nil)
                return VisualBasicAtoms.CTypeFunction;
            return Fail(exp);
        }
    }
}
