/*
 * Provides a closure atom that rewrites one expression form. apply binds its arguments to pattern
 * variable m12756, and Dispatch then tests the head of that value against two matchers in order. A
 * z112777 functor head with exactly two arguments is passed to TranslateFieldAccess, which
 * combines the first argument with the literal m14268. Other heads give Compound.nil through
 * MatchAny, or FALSE when neither matcher applies.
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
   public class com_ms_win32_LVITEM_T_stateMask : ClosureAtom {
      public com_ms_win32_LVITEM_T_stateMask(Environment env) : base(env) { }
      public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         Zenletia.Kablok.Runtime.evaluator.environments.Environment matched = null;
         // mmpat binds args to m12756 and returns the environment in which Dispatch later looks
         // that variable up.
         matched = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Symbols.m12756, args, env);
         {
            return Dispatch(matched, globals);
         }
      }
      public Flowable Dispatch(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(Symbols.m12756).getHead();
         Flowable match = null; Frame emptyFrame = PairFrame.nil;
         // A match is any result other than KStream.theEmptyStream, and the returned frame is
         // adjoined so its variables can be looked up by name.
         if ((match = MatchFieldAccess(head, emptyFrame, env, globals)) != KStream.theEmptyStream) {
            env = env.adjoin((Frame)(object)match.getHead());
            return TranslateFieldAccess(env, globals);
         }
         // MatchAny gives back the PairFrame.nil it receives, so this branch answers Compound.nil
         // unless that frame is the empty stream.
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
      /// The z112761 call on the value of z114277 is forced through forceAllSolutions for its
      /// effect before the result is computed, and its value is dropped.
      /// </summary>
      public Flowable TranslateFieldAccess(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         Flowable sideEffect = null;
         sideEffect = env.lookupVariable(Symbols.z112761).apply((Flowable)env.lookupVariable(Symbols.z114277).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals);
         sideEffect.forceAllSolutions();
         {
            Flowable result = null;
            // z112779 receives a one-element list of the first argument (z112773). Its result is
            // consed in front of a list holding m14268, and z112763 is applied to the two-element
            // list. For (F a b) with F the z112777 functor, only a reaches this call.
            result = env.lookupVariable(Symbols.z112763).apply((Flowable)env.lookupVariable(Symbols.z112779).apply((Flowable)env.lookupVariable(Symbols.z112773).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)((Sexp)Literals.m14268).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
            return result;
         }
      }
      public Flowable MatchFieldAccess(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         Sexp checkedExp = null;
         // A non-null return is taken as a z112777 functor match and cast to Compound, and null
         // means no match.
         checkedExp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z112777);
         if ((object)checkedExp != null) {
            Compound functor = (Compound)(object)checkedExp;
            Compound arguments = functor.cdr;
            return BindArguments(arguments, cframe, env, globals);
         }
         return KStream.theEmptyStream;
      }
      public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         // The argument list must have length two, so zero or three arguments yield the empty
         // stream. The first argument is bound to z112773, then the second to m12774.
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
