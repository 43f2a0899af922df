/*
 * Two closure atoms each bind their call arguments against a stored pattern with MUtils.mmpat,
 * then try clauses in order against the bound value and return Globals.FALSE when none match. Each
 * clause yields a stream of frames, and a non-empty stream counts as a match. Only the first frame
 * of that stream is adjoined to the environment before the clause body runs. The second class also
 * matches a list: its head must equal one of two constants, tried as interleaved alternatives, and
 * its tail is captured whole as a segment. Deferred steps resume through call, which maps numeric
 * labels to continuation methods.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_dxmedia_UntilNotifierCB: ClosureAtom
	{
		public com_ms_dxmedia_UntilNotifierCB(Environment env)
			: base(env)
		{
		}
		
		/// <summary>
		/// m79036 reads m77840 from the environment that this match produces, so the pattern has to
		/// bind that name.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment local_m77840 = null;
			
			local_m77840 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77840, args, env);
			return m79036(local_m77840, globals);
		}
		
		public Flowable m79036(Environment env, Globals globals)
		{
			Sexp local_m77840 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77840).getHead();
			Flowable local_flo1 = null;
			Frame empty = PairFrame.nil;
			
			// z179037 returns the frame it was given, so this first clause is taken whenever
			// PairFrame.nil is not the empty stream; the later branches are fallbacks.
			if ((local_flo1 = z179037(local_m77840, empty, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first frame of the match stream is adjoined, and any further matches
				// are ignored.
				env = env.adjoin((Frame) local_flo1.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177861);
			}
			else if ((local_flo1 = m79038(local_m77840, empty, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) local_flo1.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		/// <summary>
		/// This catch-all clause ignores the expression and returns the incoming frame unchanged.
		/// </summary>
		public Flowable m79038(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable z179037(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
	}

	public class com_ms_dxmedia_Vector2Bvr: ClosureAtom
	{
		public com_ms_dxmedia_Vector2Bvr(Environment env): base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment local_m77840 = null;
			
			local_m77840 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77840, args, env);
			return z179043(local_m77840, globals);
		}
		
		public Flowable z179043(Environment env, Globals globals)
		{
			Sexp local_m77840 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77840).getHead();
			Flowable local_flo1 = null;
			Frame empty = PairFrame.nil;
			
			// The clause order is the same as in the other class. m79044 accepts any value by
			// returning its frame, so this branch passes control to m79046, which does the real
			// matching.
			if ((local_flo1 = m79044(local_m77840, empty, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) local_flo1.getHead());
				return m79046(env, globals);
			}
			else if ((local_flo1 = m79058(local_m77840, empty, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) local_flo1.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		public Flowable m79058(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable m79046(Environment env, Globals globals)
		{
			// The matched value here is the head of z178583, not of m77840, so apply's pattern
			// must bind that name too.
			Sexp local_m77840 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z178583).getHead();
			Flowable local_flo1 = null;
			Frame empty = PairFrame.nil;
			
			// This clause succeeds only for a non-empty list whose head is one of the two
			// constants. Anything else, including a value that wfeCheckExpression rejects, falls
			// through to m79056, which accepts any value.
			if ((local_flo1 = m79054(local_m77840, empty, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) local_flo1.getHead());
				// Both branches build the same call to z177847 and differ only in the constant
				// placed second in the argument list: z179055 here and z179057 below. The first
				// element is the result of applying m77848 to a list holding z166733.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177847).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77848).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.z166733).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.z179055).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if ((local_flo1 = m79056(local_m77840, empty, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) local_flo1.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177847).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77848).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.z166733).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.z179057).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else
				return Globals.FALSE;
		}
		
		public Flowable m79056(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable m79054(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			// A null from wfeCheckExpression gives an empty stream, so the clause fails. Any other
			// result is cast to Compound.
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				return z179053((Compound) exp, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable z179053(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil)
			{
				// Through flatmap and label 1 in call, each frame from matching the head is passed
				// with the tail to z179047, which extends it with the tail binding.
				Flowable result = m79048(exp.car, cframe, env, globals);
				
				return result.flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable z179047(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return m79052(exp, exp, cframe, env, globals);
		}
		
		public Flowable m79052(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The whole tail is bound to m78592 as a segment ending in nil, so a tail of any
			// length matches, including an empty one. For the list (h a b), m78592 holds the
			// segment (a b).
			return cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78592, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable m79048(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cache = cframe;
			Flowable iframe = null;
			
			iframe = m79050(exp, cframe, env, globals);
			// The second alternative, z179051 on the same expression with the cached incoming
			// frame, is wrapped in a promise with label 0 and resumed through call.
			return iframe.interleave(new GenericPromise(this, 0, exp, cache, env, globals));
		}
		
		public Flowable z179051(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			// This matches either the constant itself or a typed expression whose inner expression
			// equals it. Any other value gives an empty stream.
			if (!exp.equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78586))
				if (!(exp.typedExpressionp() && exp.getExpression().equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m78586)))
					return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable m79050(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (!exp.equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z178585))
				if (!(exp.typedExpressionp() && exp.getExpression().equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z178585)))
					return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable m79044(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Label 0 comes from the promise in m79048, with state (expression, frame, environment,
		/// globals). Label 1 comes from the flatmap in z179053, with state (tail, environment,
		/// globals) and the produced frame as arg. Any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			
			switch (label)
			{
				
				case 0: 
					result = z179051((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				
				case 1: 
					result = z179047((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
			}
			return result;
		}
	}
}
