/*
 * Evaluates one rule as a closure: apply binds the call's arguments, then checks the bound value
 * against a nested shape (m18188 (m18176 a b) c). On a match, a, b and c are bound, the first
 * matching frame is added to the environment, and m22122 runs two calls for their effects before
 * it builds and returns a result. If that match fails, m22124 is tried as a fallback, and
 * Globals.FALSE is returned only when both give the empty stream. Partial matches pass frames
 * along as Flowable streams, joined through flatmap and the call dispatcher.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	
	public class com_ms_win32_Ole32_GetHGlobalFromStream : ClosureAtom
	{
		
		public com_ms_win32_Ole32_GetHGlobalFromStream(Environment env) : 
				base(env)
		{
		}
		
		/// <summary>
		/// Matches args against the pattern variable z118155 in the closure's environment and
		/// passes the resulting environment to m22116; exp is not read.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment lenv = null;

			// step 2
			lenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			// step 3
			return this.m22116(lenv, globals);
		}
	
		/// <summary>
		/// Takes the head of the value bound to z118155 and tries each match in turn, starting each
		/// try from the empty frame PairFrame.nil.
		/// </summary>
		public Flowable m22116(Environment env, Globals globals)
		{
			// step 1
			Sexp a118155 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			// step 2
			Flowable result = null;
			// step 3
			Frame cframe = PairFrame.nil;
			// A non-empty stream means the nested shape matched; only its head, the first frame,
			// is adjoined, so any further solutions are dropped.
			if ((result = this.z122121(a118155, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// step 4
				env = env.adjoin((Frame) result.getHead());
				return this.m22122(env, globals);
			}
			else if ((result = this.m22124(a118155, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// step 4
				env = env.adjoin((Frame) result.getHead());
				return Compound.nil;
			}
			else
			{
					// step 5
				return Globals.FALSE;
			}
		}
		
		public Flowable m22124(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// step 1
			return cframe;
		}
	
		/// <summary>
		/// Each x.cross(Compound.consFunc, tail) prepends x to tail, so x.cross(consFunc, nil) is
		/// the one-element list (x). The first two calls force all their solutions only for their
		/// effects. The result is z118191 applied to a two-element list: m18162 applied to
		/// (z118163(m18164()), z122123), and m18192 applied to (m18178(c)), where c is the value
		/// bound to z121549.
		/// </summary>
		public Flowable m22122(Environment env, Globals globals)
		{
			// step 1
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21524).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			
			// step 1
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			
			// step 1
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z122123).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121549).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		} // end of m22122/5
	
		public Flowable z122121(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// step 2 if
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)) != null)
			{
				// step 3
				return this.m22120(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				// step 4
				return KStream.theEmptyStream;
			}
		} // end of z122121/5
	
		/// <summary>
		/// For the argument list ((m18176 a b) c), the head is matched by z122119, and each frame
		/// it yields is sent to call with label 0 and the remaining list (c). An empty list fails.
		/// </summary>
		public Flowable m22120(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// step 2 if
			if (exp != Compound.nil)
			{
				// step 3
				Flowable result = this.z122119(exp.car, cframe, env, globals);
				// step 4
				return result.flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				// step 5
				return KStream.theEmptyStream;
			}
		} // end of m22120/5
	
		/// <summary>
		/// The remaining list must hold exactly one element: (c) binds z121549 to c, while () or (c
		/// d) gives the empty stream.
		/// </summary>
		public Flowable z122117(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// step 2 if
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				// step 3
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121549, (Flowable) exp.car));
				// step 4
				return cframe;
			}
			else
			{
				// step 5
				return KStream.theEmptyStream;
			}
		} // end of z122117/5
	
		public Flowable z122119(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// step 2 if
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
			{
				// step 3
				return this.m22118(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				// step 4
				return KStream.theEmptyStream;
			}
		} // end of z122119/5
	
		/// <summary>
		/// Needs exactly two arguments: for (a b), m18172 is bound to a and z118173 to b. Any other
		/// count gives the empty stream.
		/// </summary>
		public Flowable m22118(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// step 2 if
			if (exp.Length() == 2)
			{
				// step 3
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable) exp.car));
				// step 4
				exp = exp.cdr;
				// step 5
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable) exp.car));
				// step 6
				exp = exp.cdr;
				// step 7
				return cframe;
			}
			else
			{
				// step 8
				return KStream.theEmptyStream;
			}
		} // end of m22118/5
	
		/// <summary>
		/// Continuation dispatcher used by flatmap. Label 0 resumes m22120 with state holding [rest
		/// of list, env, globals] and arg as the current frame. Any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable flowResult = null;
			
			switch(label)
			{
				case 0: flowResult = this.z122117((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
			}
			return flowResult;
		}
	}
}
