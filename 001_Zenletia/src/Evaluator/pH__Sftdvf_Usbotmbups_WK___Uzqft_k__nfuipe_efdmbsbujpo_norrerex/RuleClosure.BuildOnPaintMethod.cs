/*
 * Pattern-matches list-shaped expressions into streams of binding frames, and builds a replacement
 * method tree for a rule in a rule-driven translator. The matcher methods return a Flowable: the
 * empty stream means failure, and a Frame returned directly counts as one successful match.
 * MatchModifiers scans a list for an argument-free StaticKeyword form and binds S1 to the segment
 * in front of it. MatchTrailing binds S2 to the remaining items, and BindArguments splits a
 * three-item list into NewParams, NewName and NewModifiers. BuildOnPaintMethod works through env
 * in a fixed order, defining and setting variables before its final expression reads them, and
 * returns the assembled header, method node and footer wrapped by TempBlockMarker.
 */
using Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex
{
	using TranslationSymbols = Zenletia.Evaluator.MethodDeclaration.TranslationSymbols;
	using SharedAtoms = Zenletia.JLCA.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex.SharedAtoms;
    public partial class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Passes the list head as both the scan position and the segment start, so the segment
        /// bound to S1 begins empty and grows as the scan moves right.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchModifiers(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
           return MatchLeadingSegment(exp,exp,cframe,env,globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchLeadingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
          
            // Keeps the caller's frame from before S1 is bound, so the deferred continuation below
            // starts from that frame and not from one that already holds this S1 binding.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame tmp = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable resF = null;
            // The segment runs from iseg to the current scan position exp; with both equal at the
            // start it holds no items.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // S1 is bound once here. The loop then moves the end of this same seg object with
            // setEnd rather than adding a new binding at each position.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.S1, seg));
            // For (a (StaticKeyword)), the first pass tries a as the static form and fails. Then
            // exp moves to ((StaticKeyword)) and the segment end moves with it, so the segment
            // holds a and the next try matches. The first hit returns at once, interleaved with a
            // promise (selector 13, carrying exp, iseg and the saved frame), so later alternatives
            // are produced only when the stream is pulled further.
            for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, seg.setEnd(exp))
                if ((resF = MatchStaticThenRest(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    return resF.interleave(  new Zenletia.Kablok.Runtime.utils.GenericPromise(   (  Zenletia.Kablok.Runtime.utils.DelayedCallInterface)  this, 13, new object [] { exp, iseg, tmp, env, globals})      );
            // Reached only when no position matched. Here exp is nil, so this call returns the
            // empty stream.
            return MatchStaticThenRest(exp,cframe,env,globals);      
         }    
        /// <summary>
        /// The first element must be the static form. Each frame that match yields is passed to the
        /// internal function registered under 12 together with the rest of the list, and flatmap
        /// joins the results into one stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStaticThenRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // An empty list cannot hold the static form, so matching fails with the empty stream.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                      
                return MatchStaticForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(  (  Zenletia.Kablok.Runtime.utils.DelayedCallInterface)  this, 12, new object [] { exp.cdr, env, globals}    ));                          
            }return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
 

        /// <summary>
        /// Binds the whole remaining list as the trailing segment, so this always succeeds with
        /// exactly one frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchTrailing(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
           return BindTrailingSegment(exp,exp,cframe,env,globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindTrailingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        
            // The segment ends at nil, so it covers every item of exp; the iseg argument is not
            // read.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
         

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchStaticForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                      
            // A non-null result from wfeFunctorCheckExpression is taken as a match on
            // StaticKeyword. It replaces exp and is cast to Compound so that its argument list
            // (the cdr) can be checked.
            if( ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.StaticKeyword)) != null))
                return MatchEndOfForm((( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);       
            
            // Any other expression fails the match.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchEndOfForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            
            // Only an argument-free form matches: (StaticKeyword) passes the frame through
            // unchanged, while (StaticKeyword x) leaves a non-nil rest and fails.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return cframe ;
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }


        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Starts from an empty frame, so the result holds only the three bindings below and
            // nothing from any caller frame.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Exactly three items are required. A list of two or four fails with the empty stream
            // instead of binding a partial set.
            if (exp.Length() == 3)
            {
                // Binding is positional: for (p n m), NewParams is p, NewName is n and
                // NewModifiers is m.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.NewParams, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.NewName, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.NewModifiers, exp.car));
                exp = exp.cdr;
                // Returning the frame itself yields a single solution.
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }



        /// <summary>
        /// Each step is forced with forceAllSolutions before the next one runs, because later steps
        /// read variables that earlier ones define or set in env.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BuildOnPaintMethod(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            // NewModifiers is replaced by the Segment function applied to a two-item list holding
            // the ProtectedOverridedKeyword and OverridesKeyword values. Each of those values
            // comes from applying the looked-up function to an empty argument list.
            env.setVariable(TranslationSymbols.NewModifiers, env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.ProtectedOverridedKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TranslationSymbols.OverridesKeyword).apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
                
           ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(TranslationSymbols.OldName, SharedAtoms.EmptyString)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(TranslationSymbols.PNameShort, SharedAtoms.EmptyString)).forceAllSolutions();
            // OldName and PNameShort are defined just above from SharedAtoms.EmptyString, so both
            // exist before this Arrow call over the one-item list (NewParams) runs. The stream
            // this call returns is forced and not kept.
            env.lookupVariable(TranslationSymbols.Arrow).apply(env.lookupVariable(TranslationSymbols.NewParams).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            // OldName now takes the value from EvaluateClauseTest, replacing its initial
            // definition.
            env.setVariable(TranslationSymbols.OldName, EvaluateClauseTest(env,globals)).forceAllSolutions();
            // SetBadParameterName is applied directly as a symbol, not looked up in env, to
            // (OldName). Eval then runs that expression with FixSuperPaintEnv as its second
            // argument; only the forcing matters here, and its value is dropped.
            env.lookupVariable(TranslationSymbols.Eval).apply(TranslationSymbols.SetBadParameterName.apply(env.lookupVariable(TranslationSymbols.OldName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TranslationSymbols.FixSuperPaintEnv).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(TranslationSymbols.ResultBody, env.lookupVariable(TranslationSymbols.Eval).apply(EvaluateCond(env, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TranslationSymbols.FixSuperPaintEnv).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions() ;
            // The result is TempBlockMarker applied to the header comments, then one MethodMarker
            // node, then the footer comments, joined with appendFunc so the comment lists are
            // spliced in flat. The method node holds, in order: OnPaintName; the VoidMarker value;
            // an ArgsMarker with one variable named by PNameShort and typed by
            // PaintEventArgsTypeName; ResultBody, defined just above by Eval over EvaluateCond
            // with FixSuperPaintEnv; the flattened Arrow of (NewModifiers MethodSymbol), spliced
            // in with appendFunc; and last, an Arrow over the embedded comments.
            return env.lookupVariable(TranslationSymbols.TempBlockMarker).apply(env.lookupVariable(TranslationSymbols.GetHeaderComments).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(TranslationSymbols.MethodMarker).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SharedAtoms.OnPaintName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TranslationSymbols.VoidMarker).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TranslationSymbols.ArgsMarker).apply(env.lookupVariable(TranslationSymbols.VariableMarker).apply(env.lookupVariable(TranslationSymbols.VarMarker).apply(env.lookupVariable(TranslationSymbols.PNameShort).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TranslationSymbols.IdMarker).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SharedAtoms.PaintEventArgsTypeName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TranslationSymbols.ResultBody).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TranslationSymbols.SegmentFlatten).apply(env.lookupVariable(TranslationSymbols.Arrow).apply(env.lookupVariable(TranslationSymbols.NewModifiers).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) TranslationSymbols.MethodSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(TranslationSymbols.Arrow).apply(env.lookupVariable(TranslationSymbols.GetEmbeddedComments).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TranslationSymbols.GetFooterComments).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            
        
        }
    }
}
