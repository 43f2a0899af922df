/*
 * Matches the elements of an expression's argument list against a rule pattern and returns a
 * stream of binding frames, with the empty stream meaning no match. Each list-walking method binds
 * the head of its list to a pattern variable in the current frame. It hands that frame to a guard,
 * which runs a test in the environment extended with the frame. Frames that pass are flat-mapped
 * into an indexed continuation that goes on with the tail. The one-element variants check the last
 * element and end the chain without a continuation. Each guard method decides by comparing the
 * test's result with Globals.FALSE by reference.
 */
using Zenletia.Kablok.Runtime;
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
	public partial class com_ms_dll_DllLib_copy : ClosureAtom
	{
		/// <summary>
		/// For a non-empty list, binds the head through m65266, filters the frame with guard
		/// m65268, and runs continuation 194 on the tail for each surviving frame; an empty list
		/// yields the empty stream, so at least one element must remain at this point.
		/// </summary>
		public Flowable z165283(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!ReferenceEquals(exp, Compound.nil))
			{
				Flowable matches = m65268(m65266(exp.car, cframe, env, globals), env, globals);
				// The continuation is given only the tail, env and globals; the frame it extends
				// reaches it as an element of matches through flatmap.
				var target = this; int callIndex = 194; object[] callArgs = new object[3]; callArgs[0] = exp.cdr; callArgs[1] = env; callArgs[2] = globals;
				return matches.flatmap(new GenericInternalFunction(target, callIndex, callArgs));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same walk as z165283, but binds with z165271, filters with z165273 and continues with
		/// index 193.
		/// </summary>
		public Flowable m65264(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!ReferenceEquals(exp, Compound.nil))
			{
				Flowable matches = z165273(z165271(exp.car, cframe, env, globals), env, globals);
				var target = this; int callIndex = 193; object[] callArgs = new object[3]; callArgs[0] = exp.cdr; callArgs[1] = env; callArgs[2] = globals;
				return matches.flatmap(new GenericInternalFunction(target, callIndex, callArgs));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same walk again, using m65276, guard m65278 and continuation 192.
		/// </summary>
		public Flowable z165269(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!ReferenceEquals(exp, Compound.nil))
			{
				Flowable matches = m65278(m65276(exp.car, cframe, env, globals), env, globals);
				var target = this; int callIndex = 192; object[] callArgs = new object[3]; callArgs[0] = exp.cdr; callArgs[1] = env; callArgs[2] = globals;
				return matches.flatmap(new GenericInternalFunction(target, callIndex, callArgs));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches only a final element: the list must hold exactly one item, so (a) is tested,
		/// while (a b) and () both give the empty stream; the guard's result is returned directly
		/// with no continuation.
		/// </summary>
		public Flowable m65274(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!ReferenceEquals(exp, Compound.nil)
				&& ReferenceEquals(exp.cdr, Compound.nil))
			{
				return m65282(m65280(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Guard for the frame from m65280: a single non-FALSE test value keeps the frame
		/// unchanged, a single FALSE drops it, and an empty test result also drops it.
		/// </summary>
		public Flowable m65282(Flowable matchresult, Environment env, Globals globals)
		{
			if (ReferenceEquals(matchresult, KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable result = null;
				// The cast relies on matchresult being the frame built by m65280; adjoining it
				// makes that binding visible to the test's variable lookups.
				result = z165279(env.adjoin((Frame)matchresult), globals);
				if (ReferenceEquals(result, KStream.theEmptyStream))
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if (result.isSingletonStream())
					{
						// Only the exact Globals.FALSE object rejects the frame; any other single
						// value, whatever it holds, lets the original frame through.
						if (!ReferenceEquals(result, Globals.FALSE))
						{
							result = matchresult;
						}
						else
						{
							result = KStream.theEmptyStream;
						}
					}
					else
					{
						// When the test yields more than one value, each value goes to
						// continuation 191 together with the original frame instead of being
						// decided here.
						Flowable pending = result;
						var target = this; int callIndex = 191; object[] callArgs = new object[1]; callArgs[0] = matchresult;
						result = pending.flatmap(new GenericInternalFunction(target, callIndex, callArgs));
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Looks up the function bound to z164689 and applies it to a two-item argument list built
		/// with cross and Compound.consFunc: the value bound to m64708, then the result of applying
		/// z164697 to an empty list; null is passed where a frame could go.
		/// </summary>
		public Flowable z165279(Environment env, Globals globals)
		{
			return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64708)).cross(Compound.consFunc, (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697)).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
		}

		/// <summary>
		/// Binds m64708 to the element and returns the extended frame as a one-frame match result;
		/// binding itself never fails, so all filtering is left to the guard.
		/// </summary>
		public Flowable m65280(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64708, exp));
			return cframe;
		}

		/// <summary>
		/// Same guard logic as m65282, testing with z165275 and sending multi-valued results to
		/// continuation 190.
		/// </summary>
		public Flowable m65278(Flowable matchresult, Environment env, Globals globals)
		{
			if (ReferenceEquals(matchresult, KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable result = null;
				result = z165275(env.adjoin((Frame)matchresult), globals);
				if (ReferenceEquals(result, KStream.theEmptyStream))
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if (result.isSingletonStream())
					{
						if (!ReferenceEquals(result, Globals.FALSE))
						{
							result = matchresult;
						}
						else
						{
							result = KStream.theEmptyStream;
						}
					}
					else
					{
						Flowable pending = result;
						var target = this; int callIndex = 190; object[] callArgs = new object[1]; callArgs[0] = matchresult;
						result = pending.flatmap(new GenericInternalFunction(target, callIndex, callArgs));
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Same test shape as z165279, but the first argument is the value of z164703 bound by
		/// m65276.
		/// </summary>
		public Flowable z165275(Environment env, Globals globals)
		{
			return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703)).cross(Compound.consFunc, (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697)).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
		}

		/// <summary>
		/// Binds z164703 to the element; m65278 casts this frame back when it runs its test.
		/// </summary>
		public Flowable m65276(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703, exp));
			return cframe;
		}

		/// <summary>
		/// Guard for frames from z165271, testing with m65270; multi-valued results go to
		/// continuation 189.
		/// </summary>
		public Flowable z165273(Flowable matchresult, Environment env, Globals globals)
		{
			if (ReferenceEquals(matchresult, KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable result = null;
				result = m65270(env.adjoin((Frame)matchresult), globals);
				if (ReferenceEquals(result, KStream.theEmptyStream))
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if (result.isSingletonStream())
					{
						if (!ReferenceEquals(result, Globals.FALSE))
						{
							result = matchresult;
						}
						else
						{
							result = KStream.theEmptyStream;
						}
					}
					else
					{
						Flowable pending = result;
						var target = this; int callIndex = 189; object[] callArgs = new object[1]; callArgs[0] = matchresult;
						result = pending.flatmap(new GenericInternalFunction(target, callIndex, callArgs));
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Applies z164689 to the value of m64558 and a nested result: m64690 applied to the result
		/// of z164879 (called with no arguments) and the constant xxxxx.m392, in that order.
		/// </summary>
		public Flowable m65270(Environment env, Globals globals)
		{
			return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558)).cross(Compound.consFunc, (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64690)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164879)).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.m392).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
		}

		/// <summary>
		/// Binds m64558 to the element; this is the variable read first by m65270.
		/// </summary>
		public Flowable z165271(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558, exp));
			return cframe;
		}

		/// <summary>
		/// Guard for frames from m65266, testing with z165265; multi-valued results go to
		/// continuation 188.
		/// </summary>
		public Flowable m65268(Flowable matchresult, Environment env, Globals globals)
		{
			if (ReferenceEquals(matchresult, KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable result = null;
				result = z165265(env.adjoin((Frame)matchresult), globals);
				if (ReferenceEquals(result, KStream.theEmptyStream))
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if (result.isSingletonStream())
					{
						if (!ReferenceEquals(result, Globals.FALSE))
						{
							result = matchresult;
						}
						else
						{
							result = KStream.theEmptyStream;
						}
					}
					else
					{
						Flowable pending = result;
						var target = this; int callIndex = 188; object[] callArgs = new object[1]; callArgs[0] = matchresult;
						result = pending.flatmap(new GenericInternalFunction(target, callIndex, callArgs));
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Tests the value of z164557 (bound by m65266) together with the result of z164697 on an
		/// empty list, passing both to z164689.
		/// </summary>
		public Flowable z165265(Environment env, Globals globals)
		{
			return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164689)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557)).cross(Compound.consFunc, (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164697)).apply((Compound)Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
		}

		/// <summary>
		/// Binds z164557 to the element and returns the extended frame for m65268 to check.
		/// </summary>
		public Flowable m65266(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557, exp));
			return cframe;
		}

		/// <summary>
		/// Only a non-null result from wfeFunctorCheckExpression against z164561 counts as a match;
		/// that result replaces exp, is cast to Compound, and its cdr is matched by m65262, while a
		/// null result gives the empty stream.
		/// </summary>
		public Flowable z165263(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164561)) != null)
			{
				return m65262((((Compound)exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Starts the argument walk: the head is matched by m65242 with no guard applied in this
		/// method, and continuation 187 handles the tail for each resulting frame.
		/// </summary>
		public Flowable m65262(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!ReferenceEquals(exp, Compound.nil))
			{
				Flowable matches = m65242(exp.car, cframe, env, globals);
				var target = this; int callIndex = 187; object[] callArgs = new object[3]; callArgs[0] = exp.cdr; callArgs[1] = env; callArgs[2] = globals;
				return matches.flatmap(new GenericInternalFunction(target, callIndex, callArgs));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Walks with z165245 as binder and z165247 as guard, continuing with index 186.
		/// </summary>
		public Flowable m65240(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!ReferenceEquals(exp, Compound.nil))
			{
				Flowable matches = z165247(z165245(exp.car, cframe, env, globals), env, globals);
				var target = this; int callIndex = 186; object[] callArgs = new object[3]; callArgs[0] = exp.cdr; callArgs[1] = env; callArgs[2] = globals;
				return matches.flatmap(new GenericInternalFunction(target, callIndex, callArgs));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Walks with m65250 and guard m65252, continuing with index 185.
		/// </summary>
		public Flowable z165243(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!ReferenceEquals(exp, Compound.nil))
			{
				Flowable matches = m65252(m65250(exp.car, cframe, env, globals), env, globals);
				var target = this; int callIndex = 185; object[] callArgs = new object[3]; callArgs[0] = exp.cdr; callArgs[1] = env; callArgs[2] = globals;
				return matches.flatmap(new GenericInternalFunction(target, callIndex, callArgs));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Walks with z165255 and guard z165257, continuing with index 184.
		/// </summary>
		public Flowable m65248(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!ReferenceEquals(exp, Compound.nil))
			{
				Flowable matches = z165257(z165255(exp.car, cframe, env, globals), env, globals);
				var target = this; int callIndex = 184; object[] callArgs = new object[3]; callArgs[0] = exp.cdr; callArgs[1] = env; callArgs[2] = globals;
				return matches.flatmap(new GenericInternalFunction(target, callIndex, callArgs));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Last-element variant: accepts only a one-item list, binding through z165259 and
		/// filtering with z165261, with no continuation for a tail.
		/// </summary>
		public Flowable z165253(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!ReferenceEquals(exp, Compound.nil)
				&& ReferenceEquals(exp.cdr, Compound.nil))
			{
				return z165261(z165259(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Guard for the frame from z165259: a single non-FALSE value from m65258 keeps the frame,
		/// a single FALSE or an empty result drops it, and several values go to continuation 183
		/// with the frame.
		/// </summary>
		public Flowable z165261(Flowable matchresult, Environment env, Globals globals)
		{
			if (ReferenceEquals(matchresult, KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable result = null;
				result = m65258(env.adjoin((Frame)matchresult), globals);
				if (ReferenceEquals(result, KStream.theEmptyStream))
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if (result.isSingletonStream())
					{
						if (!ReferenceEquals(result, Globals.FALSE))
						{
							result = matchresult;
						}
						else
						{
							result = KStream.theEmptyStream;
						}
					}
					else
					{
						Flowable pending = result;
						var target = this; int callIndex = 183; object[] callArgs = new object[1]; callArgs[0] = matchresult;
						result = pending.flatmap(new GenericInternalFunction(target, callIndex, callArgs));
					}
				}
				return result;
			}
		}
	}
}
