/*
 * Tries a fixed series of structural patterns on an argument and returns the result of the first
 * clause that matches. apply binds the incoming arguments into an environment, and z139537 then
 * reads the head of the bound value. Each matcher returns a Frame of bindings on success or
 * KStream.theEmptyStream on failure. On a match the frame is adjoined to the environment, so the
 * clause body can look up its variables by name. The first clause pauses mid-match through
 * flatmap, and call resumes it by label.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// The class is also the target of its own GenericInternalFunction continuation, which is why
	/// it overrides call.
	/// </summary>
	public class com_ms_directX_DirectSoundBuffer_isEqual : ClosureAtom
	{
		public com_ms_directX_DirectSoundBuffer_isEqual(Environment env):base(env) {}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment patternEnv=null;
			// The match against z138399 must run before z139537, because z139537 reads that
			// variable from the returned environment; exp is not used.
			patternEnv=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138399,args,env);
			return z139537(patternEnv,globals);
		}
		public Flowable z139537(Environment env, Globals globals)
		{
			// Only the head of the value bound to z138399 is matched; later elements are not
			// inspected.
			Sexp head=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138399).getHead();
			Flowable s;
			// Each clause starts from the empty frame, so bindings from a failed clause do not
			// carry into the next one.
			Frame cframe = PairFrame.nil;
			if((s = m39542(head, cframe, env, globals)) != KStream.theEmptyStream) {
				// Only the first frame of the match stream is used; if there are more, they are
				// dropped.
				env = env.adjoin((Frame) s.getHead());
				// The clause body for the shape (m38418 (z138415 A B) C) uses the bindings z138411
				// (A) and m38530 (C). Each argument list is chained with cross and
				// Compound.consFunc and ends in Compound.nil, and each looked-up value is applied
				// with a null expression.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138419).apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38420).apply(
        					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138421).apply(
        						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138411).cross(Compound.consFunc,Compound.nil),
								(Flowable) null,globals
							).cross(Compound.consFunc,(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z126029).cross(Compound.consFunc,Compound.nil)),
						(Flowable) null,globals
					).cross(Compound.consFunc,
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138423).apply(
							env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138533).apply(
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138403).apply(
									(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.m38482).cross(Compound.consFunc,Compound.nil),
									(Flowable) null,globals
									).cross(Compound.consFunc,
									env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138421).apply(
										env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38530).cross(Compound.consFunc,Compound.nil),
									(Flowable) null,globals
									).cross(Compound.consFunc,Compound.nil)),
								(Flowable) null,globals 
								).cross(Compound.consFunc,Compound.nil),
							(Flowable) null,globals
							).cross(Compound.consFunc,Compound.nil)),
						(Flowable) null,globals
					);
			} else
			if((s = m39544(head, cframe, env, globals)) != KStream.theEmptyStream) {
				// Clause two matched the shape (m38426 C), so the frame binds only m38530.
				env = env.adjoin((Frame) s.getHead());
				// The list passed to z138427 starts with Globals.TRUE. One nested argument goes
				// through MUtils.theexecuting, on a compound of m38480 and the m38530 binding.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138427).apply(
					Globals.TRUE.cross(Compound.consFunc,
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38428).apply(
							env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138429).apply(
								Compound.nil,
								(Flowable) null,globals
								).cross(Compound.consFunc,
									env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38430).apply(
										Compound.nil,
										(Flowable) null,globals
									).cross(Compound.consFunc,Compound.nil)
								),
							(Flowable) null,globals
							).cross(Compound.consFunc,
							(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z126029).cross(Compound.consFunc,
							env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138431).apply(
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138477).apply(
									env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138537).apply(
										Compound.nil,
										(Flowable) null,globals
									).cross(Compound.consFunc,
										env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138479).apply(
											MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38480,Compound.nil),
												env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38530)
											).cross(Compound.consFunc,Compound.nil),
											(Flowable) null,globals
										).cross(Compound.consFunc,
											env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138403).apply(
												(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.m38482).cross(Compound.consFunc,Compound.nil),
												(Flowable) null,globals
											).cross(Compound.consFunc,Compound.nil)
										)
									),
									(Flowable) null,globals
								).cross(Compound.consFunc,Compound.nil),
								(Flowable) null,globals
							).cross(Compound.consFunc,
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38634).apply(
									Compound.nil,
									(Flowable) null,globals
								).cross(Compound.consFunc,Compound.nil)
							)
							)
						)
					),
					(Flowable) null,globals
				);
			} else
			if((s = z139545(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				// The third matcher accepts any expression and returns the frame unchanged, so no
				// bindings are added and the result is Compound.nil. Globals.FALSE is returned
				// only when that frame compares equal to the empty stream.
				env = env.adjoin((Frame) s.getHead());
				return Compound.nil;
			} else return Globals.FALSE;
		}
		/// <summary>
		/// This is the catch-all matcher: it ignores expr and returns cframe as the match.
		/// </summary>
		public Flowable z139545(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
		public Flowable m39544(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// This matcher succeeds only when wfeFunctorCheckExpression accepts exp with functor
			// m38426; the matched compound's argument list (its cdr) then goes to z139543.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38426)) != null) return z139543(((Compound) exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}
		public Flowable z139543(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The argument list must have exactly one element: (x) binds m38530 to x, while () or
			// (x y) returns the empty stream.
			if(exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38530,(Flowable) exp.car));
				return cframe;
			} else return KStream.theEmptyStream;
		}
		public Flowable m39542(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// This applies the same functor test with m38418 and checks the outer shape of clause
			// one.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38418)) != null) return z139541(((Compound) exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}
		public Flowable z139541(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty argument list fails at once; otherwise the first argument is matched as a
			// nested pattern before the rest.
			if(exp != Compound.nil) {
				// On success, t0 is the nested match result, a frame holding z138411 and m38412.
				Flowable t0 = m39540(exp.car,cframe,env,globals);
				com_ms_directX_DirectSoundBuffer_isEqual thisRef = this;
				int label = 0;
				// The remaining arguments, env and globals are kept in state so that call can
				// finish the match for each frame t0 yields; label 0 selects that step.
				object[] state = new object[3];
				state[0] = exp.cdr; 
				state[1] = env; 
				state[2] = globals; 
				return t0.flatmap(new GenericInternalFunction(thisRef, label, state));
			} else return KStream.theEmptyStream;
		}
		public Flowable m39540(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138415)) != null) return z139539(((Compound) exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}
		/// <summary>
		/// This is clause one's continuation: exactly one argument must remain after the first, and
		/// it is bound to m38530 on top of the nested frame.
		/// </summary>
		public Flowable m39538(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38530,(Flowable) exp.car));
				return cframe;
			} else return KStream.theEmptyStream;
		}
		public Flowable z139539(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The list must have exactly two arguments: for (a b), a is bound to z138411 and b to
			// m38412; any other length fails.
			if(exp.Length()==2) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138411,(Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38412,(Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			} else return KStream.theEmptyStream;
		}

		/// <summary>
		/// This dispatches continuation labels. Label 0, created in z139541, receives the frame
		/// built so far as arg.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch(label) {
			case 0 :
				result = m39538((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			break;
			// An unknown label returns null.
			default :
			break;
			}
			return result;
		}
	}
}
