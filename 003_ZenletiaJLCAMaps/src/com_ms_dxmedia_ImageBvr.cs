/*
 * Rewrites an argument expression by pattern matching it inside the runtime's stream-based
 * matcher. apply binds the arguments against a stored pattern. z168859 then passes the bound
 * expression to m68862, which tests whether it is a nonempty list whose head equals one of two
 * fixed atoms, and if so binds the list's tail as a segment. Each outcome applies a looked-up
 * function to a list that differs only in its second constant. Deferred match steps are resumed
 * through call, so its labels must stay in step with the numbers given to GenericPromise and
 * GenericInternalFunction.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps
{
	
	public class com_ms_dxmedia_ImageBvr : ClosureAtom
	{
		public com_ms_dxmedia_ImageBvr(Environment env) : base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchEnv = null;
			// The match result becomes a new environment, so the lookups below see the pattern
			// variables bound from args.
			matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, args, env);
			return z168859(matchEnv, globals);
		}
		
		public Flowable z168859(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();
			Flowable s = null;

			// m68860 returns the frame it is given, so this branch is taken unless PairFrame.nil
			// is the empty stream.
			if ((s = m68860(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) s.getHead());
				return m68862(env, globals);
			}
			else if ((s = m68874(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) s.getHead());
				return (Compound.nil);
			}
			else

				return Globals.FALSE;
		}

		public Flowable m68874(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable m68862(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166719).getHead();
			Flowable s = null;
			Frame frame1 = PairFrame.nil;

			// Succeeds when the expression is a list headed by either accepted atom; only the
			// first frame of the resulting stream (getHead) is used.
			if ((s = m68870(expr, frame1, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) s.getHead());
				// Applies the function bound to z166731 to a list built by consing: first the
				// result of applying m66732 to a list holding z166733, then z168871.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166733).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z168871).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if ((s = m68872(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) s.getHead());
				// Fallback when the head test fails: m68872 returns the frame it is given, and the
				// result differs from the branch above only in using z168873.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166733).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z168873).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else

				return Globals.FALSE;
		}
		
		public Flowable m68872(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable m68870(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from wfeCheckExpression means no match; a non-null result is treated as a
			// Compound list.
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				return z168869((Compound) exp, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable z168869(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty list cannot match. Otherwise the head is tested first, and flatmap runs
			// label 1 of call on each frame that test yields, passing along the tail, env and
			// globals.
			if (exp != Compound.nil)
				return m68864(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable z168863(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return m68868(exp, exp, cframe, env, globals);
		}
		
		public Flowable m68868(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds m66728 to the remaining tail as a segment ending in nil. Example: for (h a b)
			// with h accepted, m66728 is bound to the segment (a b).
			return cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66728, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable m68864(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame defs = cframe;
			Flowable f = m68866(exp, cframe, env, globals);
			
			// interleave merges the frames from the z166721 test with those from the m66722 test,
			// deferred as promise label 0, so a head equal to either atom yields a frame.
			return f.interleave(new GenericPromise(this, 0, new object[] { exp, defs, env, globals }));
		}

		public Flowable z168867(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66722))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66722))
					return KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Accepts exp when it equals z166721 or is a typed expression wrapping it, returning the
		/// frame unchanged; otherwise the empty stream signals no match.
		/// </summary>
		public Flowable m68866(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166721))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166721))
					return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable m68860(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Resumes deferred steps by label; an unknown label returns null. Label 1 takes the frame
		/// from the head test as arg.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable res = null;
			
			switch (label)
			{
				
				case 0: 
					res = z168867((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				
				case 1: 
					res = z168863((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
			return res;
		}
	}
}
