/*
 * Implements a closure that matches its argument list against a pattern, then tests the matched
 * value against three shapes in a fixed order and builds a result for the first shape that fits.
 * Each matcher method returns either a binding frame or KStream.theEmptyStream, and binds the
 * captured parts into that frame. The first shape is matched in two stages joined by flatmap, with
 * call acting as the continuation for the second stage. A successful match is adjoined to the
 * environment so the result-building code can look up the captured parts by name.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_dll_DllLib_ptrToStringAnsi:ClosureAtom
	{
		public com_ms_dll_DllLib_ptrToStringAnsi(Environment env):base(env)
		{

		}
		/// <summary>
		/// Binds the incoming args against the pattern named by m64544, producing the environment
		/// that z165647 reads. z165647 depends on that binding existing.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment o3 = null;
			o3 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64544, args, env);
			return z165647(o3, globals);
			
		}
		public Flowable z165647(Environment env, Globals globals)
		{
			// Only the head of the value bound to m64544 is examined by the shape matchers below.
			Sexp o4 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64544).getHead();
			Flowable o5 = null;
			Frame o6 = PairFrame.nil;
			// The shapes are tried in order: m65652, then z165655, then m65656. o6 starts each
			// attempt from an empty frame so bindings from one attempt do not leak into the next.
			if ((o5=m65652(o4, o6, env, globals))!=KStream.theEmptyStream)
			{
				// getHead keeps only the first frame of the match stream. If flatmap in z165651
				// yields several frames, the later ones are ignored.
				env = env.adjoin(o5.getHead() as Frame);
				// Applies functions looked up in the environment to argument lists built with
				// cross and Compound.consFunc. The inputs are the bound parts z164573 and m64626
				// and the constants z165653 and z18107.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164563).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164579).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164573).cross(Compound.consFunc as InternalFunction, Compound.nil), null, globals).cross(Compound.consFunc as InternalFunction, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.z165653.cross(Compound.consFunc as InternalFunction, Compound.nil)), null, globals).cross(Compound.consFunc as InternalFunction, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164565).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64656).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64548).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.z18107.cross(Compound.consFunc as InternalFunction, Compound.nil), null, globals).cross(Compound.consFunc as InternalFunction, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64626).cross(Compound.consFunc as InternalFunction, Compound.nil), null, globals).cross(Compound.consFunc as InternalFunction, Compound.nil)), null, globals).cross(Compound.consFunc as InternalFunction, Compound.nil), null, globals).cross(Compound.consFunc as InternalFunction, Compound.nil)), null, globals);
				
			}
			else
			{
				if ((o5=z165655(o4, o6, env, globals))!=KStream.theEmptyStream)
				{
					// Adjoining makes the single part bound by m65654 under m64626 visible to the
					// lookups on the next line.
					env = env.adjoin(o5.getHead() as Frame);
					// Builds a list headed by Globals.TRUE from further environment functions.
					// These use m64626, through MUtils.theexecuting, and the constants z165653,
					// z18107 and m2582.
					return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64584).apply(Globals.TRUE.cross(Compound.consFunc as InternalFunction, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164585).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64586).apply(Compound.nil, null, globals).cross(Compound.consFunc as InternalFunction, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64660).apply(Compound.nil, null, globals).cross(Compound.consFunc as InternalFunction, Compound.nil)), null, globals).cross(Compound.consFunc as InternalFunction, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.z165653.cross(Compound.consFunc as InternalFunction, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164661).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64662).apply(Compound.nil, null, globals).cross(Compound.consFunc as InternalFunction, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164663).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64664, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64626)).cross(Compound.consFunc as InternalFunction, Compound.nil), null, globals).cross(Compound.consFunc as InternalFunction, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64548).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.z18107.cross(Compound.consFunc as InternalFunction, Compound.nil), null, globals).cross(Compound.consFunc as InternalFunction, Compound.nil))), null, globals).cross(Compound.consFunc as InternalFunction, Compound.nil), null, globals).cross(Compound.consFunc as InternalFunction, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64548).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.m2582.cross(Compound.consFunc as InternalFunction, Compound.nil), null, globals).cross(Compound.consFunc as InternalFunction, Compound.nil))))), null, globals);
					
				}
				else
				{
					// m65656 returns the frame it is given, so this branch accepts o4 whenever
					// PairFrame.nil differs from the empty stream.
					if ((o5=m65656(o4, PairFrame.nil, env, globals))!=KStream.theEmptyStream)
					{
						env = env.adjoin(o5.getHead() as Frame);
						return Compound.nil;
						
					}
					else
					{
						return Globals.FALSE;
					}
					
				}
				
			}
			
		}
		/// <summary>
		/// Performs no test on expr and returns cframe unchanged as its match result.
		/// </summary>
		public Flowable m65656(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable z165655(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts only an expression whose functor is z164583, then passes its argument list
			// to m65654.
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164583)) != null) return m65654(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
			
		}
		public Flowable m65654(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly one argument. For (x), m64626 is bound to x. Both () and (x y)
			// yield the empty stream.
			if (exp!=Compound.nil&&exp.cdr==Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64626, exp.car as Flowable));
				return cframe;
				
			}
			else
			{
				return KStream.theEmptyStream;
				
			}
			
		}
		public Flowable m65652(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// First stage of the first shape: the functor must be z164561, and its arguments go to
			// z165651.
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164561)) != null) return z165651(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
			
		}
		public Flowable z165651(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty argument list cannot supply the nested first element, so the match fails.
			if (exp!=Compound.nil)
			{
				int label = 0;
				// The order of state matters, because call casts state[0] to Compound, state[1] to
				// Environment and state[2] to Globals.
				object[] state = new object [] { exp.cdr, env, globals};
				// The first argument is matched by m65650. For each frame that match produces,
				// flatmap calls call with label 0 to match the remaining arguments.
				return m65650(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, label, state));
			}
			else
			{
				return KStream.theEmptyStream;
				
			}
			
		}
		public Flowable m65648(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same one-element rule as m65654, applied to the arguments left after the first. The
			// frame arrives from the stage in m65650, so it already holds z164573 and m64556.
			if (exp!=Compound.nil&&exp.cdr==Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64626, exp.car as Flowable));
				return cframe;
				
			}
			else
			{
				return KStream.theEmptyStream;
				
			}
			
		}
		public Flowable m65650(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The nested first argument must have functor m64576. Its own arguments go to z165649.
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64576)) != null) return z165649(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
			
		}
		public Flowable z165649(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required. For (a b), z164573 is bound to a and m64556 to
			// b. Both (a) and (a b c) fail.
			if (exp.Length()==2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164573, exp.car as Flowable));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64556, exp.car as Flowable));
				exp = exp.cdr;
				return cframe;
				
			}
			else
			{
				return KStream.theEmptyStream;
				
			}
			
		}
		/// <summary>
		/// Continuation invoked by flatmap. Only label 0 is handled, and any other label returns
		/// null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable o7 = null;
			if (label==0)
			{
				// arg is the frame produced by m65650, cast so that m65648 can extend it.
				o7 = m65648((Compound)state[0], arg as Frame, (Environment)state[1], (Globals)state[2]);
			}
			return o7;
			
		}
	}
}
