/*
 * Picks one of three results for an argument list by matching its structure against patterns.
 * apply binds the arguments under m13096 with MUtils.mmpat, then m13156 tries three matchers in a
 * fixed order on the head of that binding: z113163 for a m13122 form whose first argument is a
 * two-argument z113161 form, m13166 for a one-argument z113167 form, and m13178 last. A matcher
 * returns either a Frame of new bindings or KStream.theEmptyStream when it fails. The first
 * matcher that succeeds has its frame adjoined to the environment before its result expression is
 * built. The nested m13122 match continues through call, which receives its pending state in an
 * object array.
 */
using System;
using Zenletia.JLCA.Maps;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps{
	public class com_ms_com__Guid_equals: ClosureAtom
	  {
		public com_ms_com__Guid_equals(Environment env): base(env) {}

	    public override Flowable apply(Compound args, Flowable exp, Globals globals)
	    {
	Environment env0 = null;

	      // m13156 receives env0 rather than this.env, so its lookups of m13096 read the arguments
	      // as mmpat bound them.
	      env0 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096, args, this.env);
	      return m13156(env0, globals);
	    }
	

	    public Flowable m13156(Environment env, Globals globals)
	    {
	      // Only the head of the m13096 binding is matched, so any further elements of that value
	      // are not looked at here.
	      Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096).getHead();
	      Flowable s = null;
	      Frame cframe = PairFrame.nil;
	      // Success is tested by reference against the shared empty-stream object. Any other value
	      // counts as a match, and its head is taken as the frame of bindings.
	      if ((object)(s = z113163(expr, cframe, env, globals)) != (object)KStream.theEmptyStream)
	      {
	        env = env.adjoin((Frame)s.getHead());
	        // Builds the result from the m13158 and m13132 bindings just adjoined. The inner
	        // expression applies z113129 to each of them, and m13164 and m13126 wrap the two
	        // results before m13124 is applied to both. Each cross with Compound.consFunc chains a
	        // value onto a tail that ends in Compound.nil to form an argument list.
	        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13124).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m4498).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13126).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);
	      }
	      else if ((object)(s = m13166(expr, cframe, env, globals)) != (object)KStream.theEmptyStream)
	      {
	        env = env.adjoin((Frame)s.getHead());
	        // Uses the single m13132 binding from m13166. Its value is wrapped with m13176 through
	        // MUtils.theexecuting, and the list passed to m13168 starts with Globals.FALSE.
	        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13168).apply(((Sexp)Globals.FALSE).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113169).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13170).apply(Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113171).apply(Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m4498).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13172).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113173).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13174).apply(Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113175).apply(MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13176, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m4976).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))), null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113177).apply(Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))))), null, globals);
          }
	      else if ((object)(s = m13178(expr, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
	      {
	        env = env.adjoin((Frame)s.getHead());
	        // m13178 hands back the empty frame it is given without examining expr, so this branch
	        // adds no bindings and yields Compound.nil.
	        return Compound.nil;
	      }
	      // Returned only when all three matchers give back the empty stream.
	      return Globals.FALSE;
	    }
	

	    public Flowable m13178(Sexp expr, Frame cframe, Environment env, Globals globals)
	    {
	      return cframe;
	    }
	

	    public Flowable m13166(Sexp exp, Frame cframe, Environment env, Globals globals)
	    {
	      // The call returns null unless exp is a z113167 form. On success the functor is
	      // stripped, and its argument list goes to z113165.
	      if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113167)) != null) return z113165(((Compound)exp).cdr, cframe, env, globals);
	      return KStream.theEmptyStream;
	    }
	

	    public Flowable z113165(Compound exp, Frame cframe, Environment env, Globals globals)
	    {
	      // Accepts exactly one argument: the list must be non-empty and its tail must be nil.
	      // Example: (z113167 a) binds m13132 to a, while (z113167) and (z113167 a b) both fail.
	      if ((object)exp != (object)Compound.nil && (object)((Compound)exp).cdr == (object)Compound.nil)
	      {
	        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132, (Flowable)((Compound)exp).car));
	        return cframe;
	      }
	      return KStream.theEmptyStream;
	    }
	

	    public Flowable z113163(Sexp exp, Frame cframe, Environment env, Globals globals)
	    {
	      // Outer matcher of the first branch. It requires the m13122 functor and passes on the
	      // argument list only.
	      if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13122)) != null) return m13162(((Compound)exp).cdr, cframe, env, globals);
	      return KStream.theEmptyStream;
	    }
	

	    public Flowable m13162(Compound exp, Frame cframe, Environment env, Globals globals)
	    {
	      // An m13122 form with no arguments fails at once.
	      if ((object)exp != (object)Compound.nil)
	      {
	        // The first argument is matched by m13160. flatmap then sends each frame that m13160
	        // yields into call with label 0. The state array order {remaining arguments, env,
	        // globals} must match the casts in call.
	        return m13160(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this, 0, new Object[] {exp.cdr, env, globals}));
	      }
	      return KStream.theEmptyStream;
	    }

	    public Flowable z113157(Compound exp, Frame cframe, Environment env, Globals globals)
	    {
	      // Continuation step of the first branch: exactly one argument must remain after the
	      // first, and it is bound to m13132 in the frame from m13160. Example: (m13122 (z113161 p
	      // q) r) gives m13158=p, m13108=q and m13132=r.
	      if ((object)exp != (object)Compound.nil && (object)((Compound)exp).cdr == (object)Compound.nil)
	      {
	        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132, (Flowable)((Compound)exp).car));
	        return cframe;
	      }
	      return KStream.theEmptyStream;
	    }
	

	    public Flowable m13160(Sexp exp, Frame cframe, Environment env, Globals globals)
	    {
	      // The inner form must use the z113161 functor. Its arguments go to z113159.
	      if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113161)) != null) return z113159(((Compound)exp).cdr, cframe, env, globals);
	      return KStream.theEmptyStream;
	    }
	

	    public Flowable z113159(Compound exp, Frame cframe, Environment env, Globals globals)
	    {
	      // Requires exactly two arguments. The first is bound to m13158 and the second to m13108,
	      // in the same frame.
	      if (exp.Length() == 2)
	      {
	        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158, (Flowable)((Compound)exp).car));
	        exp = exp.cdr;
	        cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13108, (Flowable)((Compound)exp).car));
	        exp = ((Compound)exp).cdr;
	        return cframe;
	      }
	      return KStream.theEmptyStream;
	    }

	      /// <summary>
	      /// Resumes a match paused by flatmap. label selects the step, state holds what was
	      /// captured when the continuation was made, and arg is the frame produced so far.
	      /// </summary>
	      public override Flowable call(int label, Object[] state, Sexp arg)
	      {
	        Flowable s = null;
	        int index = label;
	        // Only label 0 is handled. Any other label leaves s as null, and null is returned.
	        if (index == 0)
	        {
	          s = z113157((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
	        }
	        return s;
	    }
	  }
}
