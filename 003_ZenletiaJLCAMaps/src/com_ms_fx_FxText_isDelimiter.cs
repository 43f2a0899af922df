/*
 * Closure that inspects the head of its argument and picks a result by which of three expression
 * shapes it has. apply binds the incoming arguments under m8, then z12599 tries the shapes in
 * order: a z131 form whose first argument is an m24 pair, a one-argument m34 form, and a
 * catch-all. Each matcher either extends a frame of bindings or returns the empty stream. The
 * first success has its frame adjoined to the environment before its result is computed. The z131
 * match is finished through flatmap and the call dispatcher.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_fx_FxText_isDelimiter:ClosureAtom
	{
		public com_ms_fx_FxText_isDelimiter(Environment env):base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			
			// The environment returned here, not this.env, is the one z12599 reads m8 from.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8, args, this.env);
			
			return z12599(env, globals);
		}
		
		public Flowable z12599(Environment env, Globals globals)
		{
			// Only the head of the value bound to m8 is examined.
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8).getHead();
			Flowable cstream = null;
			Frame cframe = PairFrame.nil;
			
			// Order matters: z12607 accepts any expression, so it must stay last or it would
			// shadow the two specific shapes.
			if ((cstream = m2604(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first frame of the successful stream is used, and z11815 is looked up
				// in the adjoined environment.
				env = env.adjoin((Frame) cstream.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11815);
			}
			else if ((cstream = m2606(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) cstream.getHead());
				// The result comes from calling the closure bound to z135 with an empty argument
				// list, with the m76 binding now visible.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z135).apply((Compound) Compound.nil, null, globals);
			}
			else if ((cstream = z12607(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) cstream.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		/// <summary>
		/// Catch-all matcher: it ignores expr and returns the frame unchanged, matching without
		/// adding bindings.
		/// </summary>
		public Flowable z12607(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable m2606(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result counts as a match, and its cdr, the arguments after the functor,
			// goes to z12605.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m34)) != null)
				return z12605((Compound) ((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream; // fail
		}
		
		public Flowable z12605(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly one argument, a non-nil list with a nil tail: (m34 x) binds m76=x,
			// while (m34) and (m34 x y) fail.
			if (((Object) exp) != Compound.nil && ((Object) exp.cdr) == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76, (Flowable) exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable m2604(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z131)) != null)
				return z12603((Compound) ((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream; // fail
		}
		
		public Flowable z12603(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The first argument must itself match the m24 shape. For each frame m2602 yields,
			// flatmap resumes call with label 0, passing the remaining arguments, env and globals
			// as state so m2600 can finish the match.
			if (((Object) exp) != Compound.nil)
				return m2602(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new Object[] { exp.cdr, env, globals }));
			else
				return KStream.theEmptyStream; // fail
		}
		
		public Flowable m2600(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Applies the same exactly-one rule as z12605, but to the arguments after the m24
			// pair. So (z131 (m24 a b) c) matches with m20=a, z121=b and m76=c.
			if (((Object) exp) != Compound.nil && ((Object) exp.cdr) == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76, (Flowable) exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable m2602(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m24)) != null)
				return z12601((Compound) ((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream; // fail
		}
		
		public Flowable z12601(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments: (m24 a b) binds m20=a and z121=b, and any other length fails.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m20, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable z = null;
			
			switch (label)
			{
				case 0:
					// Label 0 is the only continuation; arg is the frame from m2602 that m2600
					// extends with m76.
					z = m2600((Compound) state[0], (Frame) ((Object) arg), (Environment) state[1], (Globals) state[2]);
					break;
			}
			
			return z;
		}
	}
}
