/*
 * Evaluates a call to this closure by matching its argument against three patterns in order and
 * building the result from the first one that matches. apply binds the arguments through the
 * runtime matcher, and m14998 reads back the bound value. Each matcher method returns either a
 * frame of new bindings or KStream.theEmptyStream for no match. The nested case is matched by
 * chaining z115003, m15002, z115001 and m15000. It then continues through a flatmap that re-enters
 * this object via call with label 0, which runs z114999 on the remaining arguments. A matching
 * frame is adjoined to the environment before the result expression reads its variables.
 */
namespace Zenletia.JLCA.Maps
{
	
	using SVType = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;

	using CallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;
	
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	

	
	
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Zenletia.Kablok.Runtime.utils;

	
	public class com_ms_com_IAccessibleDefault_getAccChild:ClosureAtom
	{
		public com_ms_com_IAccessibleDefault_getAccChild(Environment env):base(env)
		{
		}
		/// <summary>
		/// Binds the incoming argument list against the pattern held in m13096 and evaluates the
		/// body in the resulting environment; the exp argument is not used.
		/// </summary>
		override public Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment callEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096, args, env);
			return m14998(callEnv, globals);
		}
		/// <summary>
		/// Tries the cases in a fixed order, and only the first match is used. For an argument
		/// shaped like F(G(a, b), c), where F and G are the functors checked in z115003 and
		/// z115001, the first case binds m13158=a, m13108=b and m13132=c.
		/// </summary>
		public Flowable m14998(Environment env, Globals globals)
		{
			// Only the head of the bound value is matched, so any later elements of that stream
			// are ignored.
			Sexp result_mInit = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096).getHead();
			Flowable __Result = null;
			Frame cframe_ = PairFrame.nil;
			// The first case needs the m13122 functor whose first argument is an m13132-free
			// two-argument z113161 term, followed by exactly one more argument.
			if ((__Result = z115003(result_mInit, cframe_, env, globals)) != KStream.theEmptyStream)
			{
				// The frame produced by the match is adjoined so that lookupVariable below can see
				// m13158 and m13132.
				env = env.adjoin((Frame) __Result.getHead());
				// Builds nested calls on the matched values, with m13158 wrapped by z113129 and
				// m13132 wrapped the same way; each argument list is chained through cross with
				// Compound.consFunc and ends in Compound.nil.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13124).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z114701.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13126).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
            // The second case needs the z113167 functor with exactly one argument, which is bound
            // to m13132.
            if ((__Result = z115005(result_mInit, cframe_, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) __Result.getHead());
				// The outer call receives Globals.FALSE as its first argument, followed by a list
				// whose tail repeats the same m13100 call on m4976 in two places.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13168).apply(Globals.FALSE.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113169).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13170).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z114701.cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13172).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113173).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13174).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113175).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13176, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m4976.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m4976.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
			} 
			else if ((__Result = m15006(result_mInit, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// m15006 hands back the frame it was given, so this fallback matches whenever
				// PairFrame.nil is not the empty stream, and then it yields Compound.nil.
				env = env.adjoin((Frame) __Result.getHead());
				return Compound.nil;
			}
		    // Reached only when none of the three matchers returned a frame.
		    return Globals.FALSE;
		}
		public Flowable m15006(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// The functor check returns null on mismatch; otherwise the compound's cdr holds the
		/// arguments.
		/// </summary>
		public Flowable z115005(Sexp exp_, Frame cframe, Environment env, Globals globals)
		{
			if ((exp_ = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp_, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113167)) != null)
				return m15004(((Compound) exp_).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable m15004(Compound exp_, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument is required: a list of zero or two arguments falls through to
			// the empty stream.
			if (exp_ != Compound.nil && exp_.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132, (Flowable) exp_.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable z115003(Sexp exp_, Frame cframe, Environment env, Globals globals)
		{
			if ((exp_ = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp_, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13122)) != null)
				return m15002(((Compound) exp_).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// An empty argument list fails at once. Otherwise the first argument is matched, and each
		/// frame it yields is continued with the rest of the arguments.
		/// </summary>
		public Flowable m15002(Compound exp_, Frame cframe, Environment env, Globals globals)
		{
			if (exp_ != Compound.nil)
			{
			   // The state array order of cdr, env and globals must match the casts used in call
			   // for label 0.
			   return z115001(exp_.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{exp_.cdr, env, globals}));
			}
			else 
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation for the nested case: the remaining arguments must be exactly one term,
		/// which is bound to m13132 in the frame passed in from the first match.
		/// </summary>
		public Flowable z114999(Compound exp_, Frame cframe, Environment env, Globals globals)
		{
			if (exp_ != Compound.nil && exp_.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132, (Flowable) exp_.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable z115001(Sexp exp_, Frame cframe, Environment env, Globals globals)
		{
			if ((exp_ = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp_, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113161)) != null)
				return m15000(((Compound) exp_).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable m15000(Compound exp_, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly two arguments. The first is bound to m13158 and the second to
			// m13108, and a list of any other length gives no match.
			if (exp_.Length() == (1 + 1))
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158, (Flowable) exp_.car));
				exp_ = (Compound) exp_.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13108, (Flowable) exp_.car));
				exp_ = (Compound) exp_.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Dispatch target of the GenericInternalFunction created in m15002; arg is the frame
		/// produced by z115001.
		/// </summary>
		override public Flowable  call(int label, object[] state, Sexp arg)
		{
			Flowable __Result = null;
			switch (label)
			{
				case 0 :  
					__Result = z114999((Compound)state[0], (Frame) arg, //exp _
					(Environment)state[1]/* env	*/, (Globals)state[2]/* globals	*/);
					break;
				
			}
			// For any label other than 0 this returns null, not the empty stream.
			return __Result;
		}
	}
}
