/*
 * Builds a closure atom that rewrites one expression form. apply matches the arguments against
 * pattern variable m12756, and Dispatch takes the head of the bound value and tries two matchers
 * in turn. A head that is a z112777 functor with exactly two arguments is translated from its
 * first argument and the literal m14258. Other heads give Compound.nil through MatchAny, or FALSE.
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
   public class com_ms_win32_LVITEM_T_state : ClosureAtom {
      public com_ms_win32_LVITEM_T_state(Environment env) : base(env) { }
      public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         Zenletia.Kablok.Runtime.evaluator.environments.Environment matched = null;
         // The environment returned by mmpat carries the m12756 binding that Dispatch looks up.
         matched = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Symbols.m12756, args, env);
         {
            return Dispatch(matched, globals);
         }
      }
      public Flowable Dispatch(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(Symbols.m12756).getHead();
         Flowable match = null; Frame emptyFrame = PairFrame.nil;
         // Both matchers start from PairFrame.nil, and a result equal to KStream.theEmptyStream
         // means the matcher did not apply.
         if ((match = MatchFieldAccess(head, emptyFrame, env, globals)) != KStream.theEmptyStream) {
            env = env.adjoin((Frame)(object)match.getHead());
            return TranslateFieldAccess(env, globals);
         }
         // MatchAny returns its input frame unchanged, so this fallback returns Compound.nil
         // whenever PairFrame.nil is not the empty stream.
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
      /// The z112761 call on the value of z114277 runs first, and forceAllSolutions evaluates all
      /// of it before the result is built. Its value is not used.
      /// </summary>
      public Flowable TranslateFieldAccess(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         Flowable sideEffect = null;
         sideEffect = env.lookupVariable(Symbols.z112761).apply((Flowable)env.lookupVariable(Symbols.z114277).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals);
         sideEffect.forceAllSolutions();
         {
            Flowable result = null;
            // The z112773 argument is wrapped in a one-element list and passed to z112779. The
            // outcome is consed onto a list containing literal m14258, and z112763 is applied to
            // that two-element list. For (F a b) with F the z112777 functor, only a is used here.
            result = env.lookupVariable(Symbols.z112763).apply((Flowable)env.lookupVariable(Symbols.z112779).apply((Flowable)env.lookupVariable(Symbols.z112773).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)((Sexp)Literals.m14258).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
            return result;
         }
      }
      public Flowable MatchFieldAccess(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         Sexp checkedExp = null;
         // A null return means the head is not this functor form, and anything else is treated as
         // a Compound whose cdr holds the arguments.
         checkedExp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z112777);
         if ((object)checkedExp != null) {
            Compound functor = (Compound)(object)checkedExp;
            Compound arguments = functor.cdr;
            return BindArguments(arguments, cframe, env, globals);
         }
         return KStream.theEmptyStream;
      }
      public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
         // Only a two-argument list matches, and any other length returns the empty stream. The
         // first element is bound to z112773 and the second to m12774, in that order.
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
