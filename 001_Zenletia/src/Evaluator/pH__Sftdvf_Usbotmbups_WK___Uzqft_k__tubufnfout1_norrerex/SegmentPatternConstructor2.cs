/*
 * Defines a type constructor whose match accepts any compound and binds all of it as one segment
 * under Comments. Its body installs the two PatternClosure steps under PreProcess and Trans.
 * DefineSegmentPattern declares the VjCommentStatement type before it constructs the instance. The
 * constructor then registers itself under that same name, so the instance can be reached both
 * through the functor and through the type name.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

    /// <summary>Type constructor that matches a whole expression as a comment segment.</summary>
    public class SegmentPatternConstructor2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        /// <summary>Declares the type and binds the functor to a new constructor instance.</summary>
        /// <returns>the result of defining the functor.</returns>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSegmentPattern(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.declareType(TransformSymbols.VjCommentStatement);
            return env.defineVariable(functor, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.SegmentPatternConstructor2(env, globals));
        }

        /// <summary>Defines the PreProcess and Trans closures of the type.</summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Ids 0 and 1 select the PreProcess and Trans branches of PatternClosure.apply; both
            // closures capture the env passed to execbody.
            env.defineVariable(TransformSymbols.PreProcess, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.PatternClosure(0, env, globals));
            env.defineVariable(TransformSymbols.Trans, new Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.PatternClosure(1, env, globals));
        }

        /// <summary>
        /// Matches the whole expression as a segment of comments.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // This match never fails: no element is checked, so even the empty compound yields a
            // frame. The same exp is passed as both of the first two arguments.
            return BindSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>Binds the expression as a segment to the Comments symbol.</summary>
        /// <returns>cframe with the segment binding</returns>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The single binding wraps the whole expression in a SegmentAtom built with a nil
            // second part. For exp (a b c), the returned frame maps Comments to that segment of (a
            // b c).
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformSymbols.Comments, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// The base receives DollarCommentOpen while type is set to VjCommentStatement. The fields
        /// are assigned before defineVariable, so the instance is complete by the time it is
        /// registered.
        /// </summary>
        public SegmentPatternConstructor2(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(TransformSymbols.DollarCommentOpen)
        {
            this.env = e;
            this.globals = g;
            this.type = TransformSymbols.VjCommentStatement;
            e.defineVariable(TransformSymbols.VjCommentStatement, this);
        }
    }
}
