/*
 * Makes a callable closure atom that rewrites one expression form. apply binds the incoming
 * arguments to pattern variable m12756, and Dispatch then tries two matchers in order on the head
 * of that binding. A head of the z112777 functor form with exactly two arguments goes to
 * TranslateFieldAccess, which builds its result from the first argument and literal m5616. Any
 * other head falls to MatchAny or to FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx;
using Literals = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps {
   public class com_ms_win32_LVITEM_T_pszText : ClosureAtom {
      public com_ms_win32_LVITEM_T_pszText(Environment env) : base(env) { }
      public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         Zenletia.Kablok.Runtime.evaluator.environments.Environment matched = null;
         // mmpat returns the environment that holds the m12756 binding, and Dispatch reads the
         // value back from there.
         matched = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Symbols.m12756, args, env);
         {
            return Dispatch(matched, globals);
         }
      }
      public Flowable Dispatch(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(Symbols.m12756).getHead();
         Flowable match = null; Frame emptyFrame = PairFrame.nil;
         // Each matcher returns either a frame of bindings or KStream.theEmptyStream for no match,
         // and the first frame wins.
         if ((match = MatchFieldAccess(head, emptyFrame, env, globals)) != KStream.theEmptyStream) {
            env = env.adjoin((Frame)(object)match.getHead());
            return TranslateFieldAccess(env, globals);
         }
         // MatchAny hands back the frame it was given, so this branch yields Compound.nil whenever
         // PairFrame.nil is not the empty stream.
         if ((match = MatchAny(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
            env = env.adjoin((Frame)(object)match.getHead());
            return Compound.nil;
         }
         return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
      }
      public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         Frame frame = cframe;
         return frame;
      }
      /// <summary>
      /// forceAllSolutions drives the z112761 call on the value of z114277 to completion before the
      /// result is built, and that call's own value is discarded.
      /// </summary>
      public Flowable TranslateFieldAccess(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         Flowable sideEffect = null;
         sideEffect = env.lookupVariable(Symbols.z112761).apply((Flowable)env.lookupVariable(Symbols.z114277).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals);
         sideEffect.forceAllSolutions();
         {
            Flowable result = null;
            // z112779 is applied to a one-element list of the first argument, which is bound as
            // z112773. That result is consed before a list holding m5616, and z112763 gets the
            // two-element list. For (F a b) with F the z112777 functor, only a reaches this call.
            result = env.lookupVariable(Symbols.z112763).apply((Flowable)env.lookupVariable(Symbols.z112779).apply((Flowable)env.lookupVariable(Symbols.z112773).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)((Sexp)Literals.m5616).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
            return result;
         }
      }
      public Flowable MatchFieldAccess(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         Sexp checkedExp = null;
         // A non-null result counts as a match and is cast to Compound; cdr then drops the functor
         // and keeps its arguments.
         checkedExp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z112777);
         if ((object)checkedExp != null) {
            Compound functor = (Compound)(object)checkedExp;
            Compound arguments = functor.cdr;
            return BindArguments(arguments, cframe, env, globals);
         }
         return KStream.theEmptyStream;
      }
      public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         // Exactly two arguments are required, and zero or any other count means no match. The
         // first is bound to z112773 and the second to m12774.
         if (exp.Length() == 2) {
            cframe = cframe.addBinding(new Binding(Symbols.z112773, (Flowable)((Compound)exp).car));
            Compound rest = (Compound)((Compound)exp).cdr;
            exp = (Compound)rest;
            cframe = cframe.addBinding(new Binding(Symbols.m12774, (Flowable)((Compound)exp).car));
            Compound remaining = (Compound)((Compound)exp).cdr;
            exp = (Compound)remaining;
            return (Flowable)cframe;
         } else return KStream.theEmptyStream;
      }
   }
}
