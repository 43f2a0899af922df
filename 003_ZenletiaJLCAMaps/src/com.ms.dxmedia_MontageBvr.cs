/*
 * Implements a pattern-matching closure that the Kablok evaluator calls with an argument list.
 * apply binds the arguments to the z166705 pattern, and z169733 then tries the first value bound
 * there against its clauses in order. The main clause hands off to m69736, which checks the value
 * bound to z166719 and applies the function bound to z166731 to a two-element list built from
 * constants. Matchers return streams of frames, and the empty stream means no match. A successful
 * clause adjoins its frame to the environment before its body runs, and deferred matching steps
 * re-enter through call by label.
 */
namespace Zenletia.JLCA.Maps
{
	using System;
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;


	public class com_ms_dxmedia_MontageBvr : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_dxmedia_MontageBvr(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		/// <summary>
		/// Binds the incoming argument list against the z166705 pattern in the environment captured
		/// at construction, then runs the clause dispatch with the resulting environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{ 
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env1 = null;
			env1 = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, args, env); 
			return z169733(env1, globals); 
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z169733(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env1;
			// lookupVariable yields a stream, and getHead takes its first element as the subject
			// that the clauses below are tried against in order.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subject = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable match;
				Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame = PairFrame.nil;
				// The first clause whose matcher returns a non-empty stream wins. m69734 returns
				// the frame it is handed whatever the subject, so it adds no bindings.
				if ((match = m69734(subject, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					// Only the first frame of the match stream is adjoined, so any further
					// solutions the matcher could produce are discarded.
					env1 = env.adjoin((Frame)match.getHead());
					return m69736(env1, globals);
				}
				else if ((match = m69748(subject, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env1 = env.adjoin((Frame)match.getHead());
					return Compound.nil;
				}
				else
				{
					// Globals.FALSE, not an empty stream, is the result when neither clause
					// matcher succeeds.
					return Globals.FALSE;
				}
			}
		}
		/// <summary>
		/// Catch-all matcher: returns the incoming frame regardless of the subject, adding no
		/// bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m69748(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{ 
			return cframe; 
		}
		/// <summary>
		/// Both clauses call the function bound to m66732 with the one-element list (z166733). Each
		/// conses that result onto a one-element list holding a per-clause constant and applies the
		/// function bound to z166731 to the two-element list. The constant is z169745 when the
		/// subject passes m69744 and z169747 when the fallback m69746 is used.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m69736(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env1;
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subject = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166719).getHead();
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable match;
				Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame = PairFrame.nil;
				if ((match = m69744(subject, initialFrame, env, globals)) != KStream.theEmptyStream)
				{
					env1 = env.adjoin((Frame)match.getHead());
					return env1.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env1.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166733).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z169745).cross(Compound.consFunc, Compound.nil)), null, globals);
				}
				else if ((match = m69746(subject, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env1 = env.adjoin((Frame)match.getHead());
					return env1.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env1.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166733).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z169747).cross(Compound.consFunc, Compound.nil)), null, globals);
				}
				else
				{
					return Globals.FALSE;
				}
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m69746(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{ 
			return cframe; 
		}
		/// <summary>
		/// Matches a list whose first element is z166721 or m66722 and binds the remaining elements
		/// as one segment. A null from wfeCheckExpression rejects the subject; otherwise it is
		/// treated as a Compound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m69744(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{ 
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return z169743((Compound)exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z169743(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			// A head element is required, so () yields the empty stream, while (h t1 t2) tests h
			// and carries (t1 t2) forward.
			if (exp != Compound.nil)
			{
				// flatmap passes each frame produced by the head match to continuation label 1 in
				// call, which binds the tail. The tail, environment and globals travel in the
				// state array because the continuation receives only the frame as its argument.
				return m69738(exp.car, cframe, env, globals)
					.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Continuation body for label 1: takes one frame from the head match and extends it with
		/// the tail segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z169737(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{ 
			return m69742(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds m66728 to a SegmentAtom running from the tail to the end of the list, so for (h t1
		/// t2) it spans (t1 t2). The extended frame is returned as a one-solution match stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m69742(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
			=> cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66728, new SegmentAtom(exp, Compound.nil)));
		
		/// <summary>
		/// Tries z166721 first and interleaves it with a GenericPromise for the m66722 test, so the
		/// second alternative runs only when the stream is forced past the first. The promise's
		/// state array carries the element, frame, environment and globals for label 0 in call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m69738(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{ 
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframeX = cframe;
			return m69740(exp, cframe, env, globals).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,0,new object[]{exp, cframeX, env, globals}));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z169741(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{ 
			// Accepts the element when it equals m66722, either directly or as the inner
			// expression of a typed expression, and returns the frame unchanged; anything else
			// gives the empty stream.
			return exp.equalp(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66722) || 
				(exp.typedExpressionp() && exp.getExpression().equalp(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66722)) ? 
				cframe : 
				KStream.theEmptyStream;
		}
		/// <summary>
		/// Same test as z169741 but against z166721. This is the eager half of the interleave in
		/// m69738.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m69740(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{ 
			return exp.equalp(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166721) || 
				(exp.typedExpressionp() && exp.getExpression().equalp(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166721)) ? 
				cframe : 
				KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m69734(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
			=> cframe;

		/// <summary>
		/// Re-entry point for deferred steps created in this class. Label 0 runs the m66722
		/// alternative from m69738 with its saved arguments and ignores arg. Label 1 binds the tail
		/// saved by z169743, using arg as the frame from the head match. Any other label returns
		/// null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(System.Int32 label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flw = null;
			switch (label)
			{
				case 0:
					flw = z169741((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				case 1:
					flw = z169737((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
			}
		return flw;
		}
	}
} 
