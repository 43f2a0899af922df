/*
 * Implements a closure that pattern-matches its argument and dispatches on the shape of the
 * argument's head expression. apply binds the incoming arguments to one pattern variable, and
 * z171935 then tries five head patterns in a fixed order, stopping at the first that yields a
 * frame. Each pattern is a chain of small matchers joined through flatmap continuations: functor
 * checks, bindings of list elements, and guard predicates that must not come back FALSE. The
 * continuations carry integer labels that call() maps back to methods, so labels, state arrays and
 * method signatures must be changed together. Two branches build a result through bodies m71950
 * and m71978, two return whatever m66784 yields when called with no arguments, and a final
 * fallback returns Compound.nil.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using System;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	
	
	// BEGIN COm/$Ms/Dxmedia/Statics/concat
	
	public class com_ms_dxmedia_Statics_concat : ClosureAtom
	
	{
		
		
		/// <summary>
		/// Stores the defining environment in the ClosureAtom base; apply later matches against it
		/// as this.env.
		/// </summary>
		public com_ms_dxmedia_Statics_concat(Environment env) : 
				base(env)
		{
		}
		
		/// <summary>
		/// Entry point. The exp argument is not read; only args and globals reach the matchers.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// Matches the whole argument list against the pattern variable z166705, starting from
			// the closure's own environment, so that z171935 can look that variable up. The local
			// starts at null and is overwritten here.
			env = MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, args, this.env);
			// The dispatch runs in the environment produced by the match above.
			return z171935(env, globals);
		}
		
		/// <summary>
		/// Tries the head patterns strictly in order: z171949, m71962, z171977, m71990, then
		/// z171991. The first that returns a non-empty stream wins, so when an input satisfies two
		/// patterns, reordering these tests changes the result. Every pattern starts from the empty
		/// PairFrame.nil, so bindings made by a failed attempt never leak into a later one.
		/// </summary>
		public Flowable z171935(Environment env, Globals globals)
		{
			// Only the head of the bound value is inspected; the rest of that value is not used by
			// any pattern.
			Sexp headok = ((Sexp)(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead()));
			Flowable cresult = ((Flowable)(null));
			// One shared empty starting frame; each matcher adds to it with addBinding and returns
			// the result, so the variable itself is never reassigned inside the chain.
			Frame cframe = ((Frame)(PairFrame.nil));
			// Functor m66754 whose first argument has functor m66778 with two arguments, followed
			// by two more elements guarded by predicates that use constant z168311.
			if ((cresult = z171949(headok, cframe, env, globals)) != (KStream.theEmptyStream))
			{
				// Only the first solution is used: its frame is layered onto env so the body can
				// look up z166775, m67124 and z167125. Any further solutions in cresult are
				// dropped.
				env = env.adjoin(((Frame)(cresult.getHead())));
				// m71950 builds the result from the bindings made by this branch.
				return m71950(env, globals);
			}
			else if ((cresult = m71962(headok, cframe, env, globals)) != (KStream.theEmptyStream))
			{
				// Reached for functor z166783 with exactly two argument elements, both guarded
				// with constant z168311. The adjoined bindings are not used by the call below.
				env = env.adjoin(((Frame)(cresult.getHead())));
				// Looks up m66784 and calls it with an empty argument list; its result is returned
				// as is.
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(((Compound)(Compound.nil)), ((Flowable)(null)), globals);
			}
			else if ((cresult = z171977(headok, cframe, env, globals)) != (KStream.theEmptyStream))
			{
				// Same shape as the first branch, but the guards use constant z171967 instead of
				// z168311. An input that passed the z168311 guards was already taken by the first
				// branch.
				env = env.adjoin(((Frame)(cresult.getHead())));
				// m71978 differs from m71950 only in one constant fed to the innermost z166731
				// call.
				return m71978(env, globals);
			}
			else if ((cresult = m71990(headok, cframe, env, globals)) != (KStream.theEmptyStream))
			{
				// Counterpart of the second branch with z171967 guards; the outcome is the same
				// m66784 call.
				env = env.adjoin(((Frame)(cresult.getHead())));
				// Same m66784 call as the second branch, made with an empty argument list.
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(((Compound)(Compound.nil)), ((Flowable)(null)), globals);
			}
			else if ((cresult = z171991(headok, PairFrame.nil, env, globals)) != (KStream.theEmptyStream))
			{
				// z171991 returns the frame it is given without testing the head.
				env = env.adjoin(((Frame)(cresult.getHead())));
				// Fallback result when none of the four shaped patterns matched.
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		
		/// <summary>
		/// Catch-all matcher: it accepts any expression and adds no bindings.
		/// </summary>
		public Flowable z171991(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Fourth pattern: the head must have functor z166783. The matching continues on the
		/// argument list, the cdr.
		/// </summary>
		public Flowable m71990(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression yields null on a mismatch; otherwise its result is treated
			// as a Compound whose cdr holds the arguments.
			if ((exp = ((Sexp)(WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)))))) != null)
			{
				// The functor itself is skipped; only the arguments are matched further.
				return z171989(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the first argument to m67124 under the z171967 guard (m71982 then m71984). Each
		/// surviving frame is passed, through continuation label 13, to m71980 with the remaining
		/// arguments. An empty argument list fails at once.
		/// </summary>
		public Flowable z171989(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				// The binding is made first, and the guard then runs in an environment that
				// already contains it.
				Flowable objl172 = m71984(m71982(exp.car, cframe, env, globals), env, globals);
				com_ms_dxmedia_Statics_concat me = this;
				// Label 13 selects m71980 in call(); the state array below must match the order in
				// which that case reads it.
				int lab174 = 13;
				// Slot 0 holds the unmatched tail, slot 1 the environment and slot 2 globals;
				// call() casts them back in that order.
				Object[] objl173 = new Object[3];
				objl173[0] = exp.cdr;
				objl173[1] = env;
				objl173[2] = globals;
				// flatmap runs the continuation once per frame that passed the guard, with that
				// frame as the argument, so a guard with several true answers yields several
				// solutions.
				return objl172.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(me, lab174, objl173))));
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the last element: the list must hold exactly one item. For arguments (x y) the
		/// tail is (y) and it matches; for (x y z) the tail (y z) has a non-nil cdr and the pattern
		/// fails.
		/// </summary>
		public Flowable m71980(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Rejects both an empty tail and any tail with more than one element.
			if ((!(exp == Compound.nil) && (exp.cdr == Compound.nil)))
			{
				// Binds the item to z167125, then filters that frame with the z171985 guard.
				return m71988(m71986(exp.car, cframe, env, globals), env, globals);
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Guard filter used by every pattern. It evaluates the predicate with the candidate frame
		/// adjoined and keeps the frame only where the predicate is not FALSE.
		/// </summary>
		public Flowable m71988(Flowable matchresult, Environment env, Globals globals)
		{
			// A failed binding passes straight through as failure, and the predicate is not
			// evaluated.
			if ((matchresult == KStream.theEmptyStream)) return KStream.theEmptyStream;
			else
			{
				Flowable endpred175 = null;
				// The frame is adjoined so the predicate can read the variable that was just
				// bound.
				endpred175 = z171985(env.adjoin(((Frame)(matchresult))), globals);
				// An empty predicate result means failure. A single non-FALSE value returns the
				// frame itself, and a single FALSE gives the empty stream.
				if ((endpred175 == KStream.theEmptyStream)) endpred175 = KStream.theEmptyStream;
				else if (endpred175.isSingletonStream()) if ((endpred175 != Globals.FALSE)) endpred175 = matchresult;
					else endpred175 = KStream.theEmptyStream;
				else
				{
					// More than one predicate answer: label 12 maps each answer to the frame (or
					// to empty when it is FALSE). Three true answers therefore produce the same
					// frame three times.
					Flowable objl177 = endpred175;
					com_ms_dxmedia_Statics_concat me = this;
					int lab179 = 12;
					Object[] objl178 = new Object[1];
					objl178[0] = matchresult;
					endpred175 = objl177.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(me, lab179, objl178))));
				}
				// Returns either the frame, the empty stream or a filtered stream of copies of the
				// frame.
				return endpred175;
			}
		}
		
		/// <summary>
		/// Guard for z167125 in the fourth pattern. It calls m66744 with two arguments: the bound
		/// z167125 value, and z166745 applied to the single constant z171967.
		/// </summary>
		public Flowable z171985(Environment env, Globals globals)
		{
			// Arguments are assembled as lists by crossing with Compound.consFunc and ending with
			// Compound.nil, so m66744 receives a two-element list.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z171967)).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), ((Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), ((Flowable)(null)), globals);
		}
		
		/// <summary>
		/// Adds a binding of the element to z167125 onto the incoming frame and returns that frame
		/// as the match result. It cannot fail.
		/// </summary>
		public Flowable m71986(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// addBinding's result is kept; that result, not the caller's frame, carries the new
			// binding.
			cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, ((Flowable)(exp))));
			return cframe;
		}
		
		/// <summary>
		/// Same guard filter as m71988, applied to the m67124 binding with the z171981 predicate.
		/// The multi-answer case uses label 11.
		/// </summary>
		public Flowable m71984(Flowable matchresult, Environment env, Globals globals)
		{
			if ((matchresult == KStream.theEmptyStream)) return KStream.theEmptyStream;
			else
			{
				Flowable endpred180 = null;
				endpred180 = z171981(env.adjoin(((Frame)(matchresult))), globals);
				if ((endpred180 == KStream.theEmptyStream)) endpred180 = KStream.theEmptyStream;
				else if (endpred180.isSingletonStream()) if ((endpred180 != Globals.FALSE)) endpred180 = matchresult;
					else endpred180 = KStream.theEmptyStream;
				else
				{
					Flowable objl182 = endpred180;
					com_ms_dxmedia_Statics_concat me = this;
					int lab184 = 11;
					Object[] objl183 = new Object[1];
					objl183[0] = matchresult;
					endpred180 = objl182.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(me, lab184, objl183))));
				}
				return endpred180;
			}
		}
		
		/// <summary>
		/// Guard for m67124 in the fourth pattern: m66744 on the bound value and on z166745 of
		/// constant z171967.
		/// </summary>
		public Flowable z171981(Environment env, Globals globals)
		{
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z171967)).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), ((Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), ((Flowable)(null)), globals);
		}
		
		/// <summary>
		/// Binds an element to m67124. Every pattern uses this variable for the element that comes
		/// before the last one.
		/// </summary>
		public Flowable m71982(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, ((Flowable)(exp))));
			return cframe;
		}
		
		/// <summary>
		/// Body of the third branch. It makes two calls for their effects, then computes the return
		/// value from z166775, m67124 and z167125.
		/// </summary>
		public Flowable m71978(Environment env, Globals globals)
		{
			// Calls m66816 with the value of z166817. forceAllSolutions evaluates every solution,
			// and the result is discarded.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), ((Flowable)(null)), globals).forceAllSolutions();
			// Calls z171483 with z166775, the first argument of the m66778 sub-pattern; all
			// solutions are forced and discarded. This runs after the m66816 call.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), ((Flowable)(null)), globals).forceAllSolutions();
			// Returns m66766 applied to two arguments. The first is built bottom-up: m66732 on the
			// no-argument result of z166821, then z166731 three times, pairing the running value
			// with m66822, then z166823, then z171979. The second is m66768 applied to the z166795
			// results for m67124 and z167125.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(((Compound)(Compound.nil)), ((Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), ((Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822)).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823)).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z171979)).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), ((Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), ((Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), ((Flowable)(null)), globals);
		}
		
		/// <summary>
		/// Third pattern: the head must have functor m66754. The arguments go to m71976.
		/// </summary>
		public Flowable z171977(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = ((Sexp)(WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)))))) != null)
			{
				return m71976(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first argument must itself match the m66778 sub-pattern (z171965). Each resulting
		/// frame then continues through label 10 into z171963 with the remaining arguments.
		/// </summary>
		public Flowable m71976(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				// Unlike the later elements, this one has no guard predicate; the functor and
				// arity checks are its only test.
				Flowable objl185 = z171965(exp.car, cframe, env, globals);
				com_ms_dxmedia_Statics_concat me = this;
				int lab187 = 10;
				Object[] objl186 = new Object[3];
				objl186[0] = exp.cdr;
				objl186[1] = env;
				objl186[2] = globals;
				return objl185.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(me, lab187, objl186))));
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Second element of the third pattern: binds it to m67124, filters with guard m71968
		/// (constant z171967), and then continues via label 9 to m71966 for the last element.
		/// </summary>
		public Flowable z171963(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				// The frame passed in already holds z166775 and z166751 from the sub-pattern, so
				// the new binding is added on top of them.
				Flowable objl188 = z171971(z171969(exp.car, cframe, env, globals), env, globals);
				com_ms_dxmedia_Statics_concat me = this;
				int lab190 = 9;
				Object[] objl189 = new Object[3];
				objl189[0] = exp.cdr;
				objl189[1] = env;
				objl189[2] = globals;
				return objl188.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(me, lab190, objl189))));
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Last-element matcher for the third pattern. Exactly one element may remain; it is bound
		/// to z167125 and checked by guard m71972.
		/// </summary>
		public Flowable m71966(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((!(exp == Compound.nil) && (exp.cdr == Compound.nil)))
			{
				return z171975(z171973(exp.car, cframe, env, globals), env, globals);
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Guard filter for z167125 in the third pattern; the multi-answer case uses label 8.
		/// </summary>
		public Flowable z171975(Flowable matchresult, Environment env, Globals globals)
		{
			if ((matchresult == KStream.theEmptyStream)) return KStream.theEmptyStream;
			else
			{
				Flowable endpred191 = null;
				endpred191 = m71972(env.adjoin(((Frame)(matchresult))), globals);
				if ((endpred191 == KStream.theEmptyStream)) endpred191 = KStream.theEmptyStream;
				else if (endpred191.isSingletonStream()) if ((endpred191 != Globals.FALSE)) endpred191 = matchresult;
					else endpred191 = KStream.theEmptyStream;
				else
				{
					Flowable objl193 = endpred191;
					com_ms_dxmedia_Statics_concat me = this;
					int lab195 = 8;
					Object[] objl194 = new Object[1];
					objl194[0] = matchresult;
					endpred191 = objl193.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(me, lab195, objl194))));
				}
				return endpred191;
			}
		}
		
		/// <summary>
		/// m66744 on z167125 and on z166745 of constant z171967.
		/// </summary>
		public Flowable m71972(Environment env, Globals globals)
		{
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z171967)).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), ((Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), ((Flowable)(null)), globals);
		}
		
		/// <summary>
		/// Binds the last element to z167125 within the third pattern.
		/// </summary>
		public Flowable z171973(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, ((Flowable)(exp))));
			return cframe;
		}
		
		/// <summary>
		/// Guard filter for m67124 in the third pattern; the multi-answer case uses label 7.
		/// </summary>
		public Flowable z171971(Flowable matchresult, Environment env, Globals globals)
		{
			if ((matchresult == KStream.theEmptyStream)) return KStream.theEmptyStream;
			else
			{
				Flowable endpred196 = null;
				endpred196 = m71968(env.adjoin(((Frame)(matchresult))), globals);
				if ((endpred196 == KStream.theEmptyStream)) endpred196 = KStream.theEmptyStream;
				else if (endpred196.isSingletonStream()) if ((endpred196 != Globals.FALSE)) endpred196 = matchresult;
					else endpred196 = KStream.theEmptyStream;
				else
				{
					Flowable objl198 = endpred196;
					com_ms_dxmedia_Statics_concat me = this;
					int lab200 = 7;
					Object[] objl199 = new Object[1];
					objl199[0] = matchresult;
					endpred196 = objl198.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(me, lab200, objl199))));
				}
				return endpred196;
			}
		}
		
		/// <summary>
		/// m66744 on m67124 and on z166745 of constant z171967.
		/// </summary>
		public Flowable m71968(Environment env, Globals globals)
		{
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z171967)).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), ((Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), ((Flowable)(null)), globals);
		}
		
		/// <summary>
		/// Binds the second element to m67124 in the third pattern.
		/// </summary>
		public Flowable z171969(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, ((Flowable)(exp))));
			return cframe;
		}
		
		/// <summary>
		/// Sub-pattern for the first argument of the first and third patterns: the element must
		/// carry functor m66778.
		/// </summary>
		public Flowable z171965(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = ((Sexp)(WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)))))) != null)
			{
				return m71964(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly two arguments and binds them in order: the first to z166775 and the
		/// second to z166751. For arguments (a b) this gives z166775=a and z166751=b, while (a) or
		/// (a b c) fail.
		/// </summary>
		public Flowable m71964(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Length() is called without a prior nil check, so this relies on Compound.nil
			// answering Length() as well.
			if ((exp.Length() == 2))
			{
				// Each binding is layered onto the frame returned by the previous step, so both
				// end up in the same frame.
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, ((Flowable)(exp.car))));
				exp = exp.cdr;
				// By this point exp has advanced one step, so car is the second argument.
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, ((Flowable)(exp.car))));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Second pattern: functor z166783. It uses the same structure as the fourth pattern but
		/// with z168311 guards.
		/// </summary>
		public Flowable m71962(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = ((Sexp)(WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)))))) != null)
			{
				return z171961(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the first argument to m67124 under guard z171953, then continues via label 6 to
		/// m71952 for the final element.
		/// </summary>
		public Flowable z171961(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				// The binding is made first and then filtered; only frames that pass reach the
				// continuation.
				Flowable objl201 = m71956(m71954(exp.car, cframe, env, globals), env, globals);
				com_ms_dxmedia_Statics_concat me = this;
				int lab203 = 6;
				Object[] objl202 = new Object[3];
				objl202[0] = exp.cdr;
				objl202[1] = env;
				objl202[2] = globals;
				return objl201.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(me, lab203, objl202))));
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly one element may remain. It is bound to z167125 and guarded by z171957.
		/// </summary>
		public Flowable m71952(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((!(exp == Compound.nil) && (exp.cdr == Compound.nil)))
			{
				return m71960(m71958(exp.car, cframe, env, globals), env, globals);
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Guard filter for z167125 in the second pattern; the multi-answer case uses label 5.
		/// </summary>
		public Flowable m71960(Flowable matchresult, Environment env, Globals globals)
		{
			if ((matchresult == KStream.theEmptyStream)) return KStream.theEmptyStream;
			else
			{
				Flowable endpred204 = null;
				endpred204 = z171957(env.adjoin(((Frame)(matchresult))), globals);
				if ((endpred204 == KStream.theEmptyStream)) endpred204 = KStream.theEmptyStream;
				else if (endpred204.isSingletonStream()) if ((endpred204 != Globals.FALSE)) endpred204 = matchresult;
					else endpred204 = KStream.theEmptyStream;
				else
				{
					Flowable objl206 = endpred204;
					com_ms_dxmedia_Statics_concat me = this;
					int lab208 = 5;
					Object[] objl207 = new Object[1];
					objl207[0] = matchresult;
					endpred204 = objl206.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(me, lab208, objl207))));
				}
				return endpred204;
			}
		}
		
		/// <summary>
		/// m66744 on z167125 and on z166745 of constant z168311.
		/// </summary>
		public Flowable z171957(Environment env, Globals globals)
		{
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z168311)).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), ((Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), ((Flowable)(null)), globals);
		}
		
		/// <summary>
		/// Binds the last element to z167125 within the second pattern.
		/// </summary>
		public Flowable m71958(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, ((Flowable)(exp))));
			return cframe;
		}
		
		/// <summary>
		/// Guard filter for m67124 in the second pattern; the multi-answer case uses label 4.
		/// </summary>
		public Flowable m71956(Flowable matchresult, Environment env, Globals globals)
		{
			if ((matchresult == KStream.theEmptyStream)) return KStream.theEmptyStream;
			else
			{
				Flowable endpred209 = null;
				endpred209 = z171953(env.adjoin(((Frame)(matchresult))), globals);
				if ((endpred209 == KStream.theEmptyStream)) endpred209 = KStream.theEmptyStream;
				else if (endpred209.isSingletonStream()) if ((endpred209 != Globals.FALSE)) endpred209 = matchresult;
					else endpred209 = KStream.theEmptyStream;
				else
				{
					Flowable objl211 = endpred209;
					com_ms_dxmedia_Statics_concat me = this;
					int lab213 = 4;
					Object[] objl212 = new Object[1];
					objl212[0] = matchresult;
					endpred209 = objl211.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(me, lab213, objl212))));
				}
				return endpred209;
			}
		}
		
		/// <summary>
		/// m66744 on m67124 and on z166745 of constant z168311.
		/// </summary>
		public Flowable z171953(Environment env, Globals globals)
		{
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z168311)).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), ((Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), ((Flowable)(null)), globals);
		}
		
		/// <summary>
		/// Binds the first argument to m67124 within the second pattern.
		/// </summary>
		public Flowable m71954(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, ((Flowable)(exp))));
			return cframe;
		}
		
		/// <summary>
		/// Body of the first branch. It is the same sequence as m71978: the m66816 and z171483
		/// calls run for their effects before the result is built.
		/// </summary>
		public Flowable m71950(Environment env, Globals globals)
		{
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), ((Flowable)(null)), globals).forceAllSolutions();
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), ((Flowable)(null)), globals).forceAllSolutions();
			// The result is built as in m71978, except that the innermost z166731 call pairs the
			// running value with z171951.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(((Compound)(Compound.nil)), ((Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), ((Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822)).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823)).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z171951)).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), ((Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), ((Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), ((Flowable)(null)), globals);
		}
		
		/// <summary>
		/// First pattern: the head must carry functor m66754; its arguments go on to m71948.
		/// Because this is tried before z171977, it takes precedence for inputs that pass both sets
		/// of guards.
		/// </summary>
		public Flowable z171949(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = ((Sexp)(WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)))))) != null)
			{
				return m71948(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the m66778 sub-pattern on the first argument (m71938), then continues through
		/// label 3 into m71936. For a head m66754 with arguments (s x y), s must be an m66778 form
		/// with two arguments, x goes to m67124 and y to z167125.
		/// </summary>
		public Flowable m71948(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				// This sub-pattern result is a frame or the empty stream, and flatmap over the
				// empty stream produces no continuation calls.
				Flowable objl214 = m71938(exp.car, cframe, env, globals);
				com_ms_dxmedia_Statics_concat me = this;
				int lab216 = 3;
				Object[] objl215 = new Object[3];
				objl215[0] = exp.cdr;
				objl215[1] = env;
				objl215[2] = globals;
				return objl214.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(me, lab216, objl215))));
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Second element of the first pattern: binds it to m67124, applies the z168311 guard via
		/// z171943, then continues via label 2 to z171939.
		/// </summary>
		public Flowable m71936(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				// The guard sees the sub-pattern bindings as well, because they are already in the
				// incoming frame.
				Flowable objl217 = z171943(z171941(exp.car, cframe, env, globals), env, globals);
				com_ms_dxmedia_Statics_concat me = this;
				int lab219 = 2;
				Object[] objl218 = new Object[3];
				objl218[0] = exp.cdr;
				objl218[1] = env;
				objl218[2] = globals;
				return objl217.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(me, lab219, objl218))));
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Final element of the first pattern. It must be the only one left; it is bound to z167125
		/// and checked by z171947.
		/// </summary>
		public Flowable z171939(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((!(exp == Compound.nil) && (exp.cdr == Compound.nil)))
			{
				return z171947(z171945(exp.car, cframe, env, globals), env, globals);
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Guard filter for z167125 in the first pattern; the multi-answer case uses label 1.
		/// </summary>
		public Flowable z171947(Flowable matchresult, Environment env, Globals globals)
		{
			if ((matchresult == KStream.theEmptyStream)) return KStream.theEmptyStream;
			else
			{
				Flowable endpred220 = null;
				endpred220 = m71944(env.adjoin(((Frame)(matchresult))), globals);
				if ((endpred220 == KStream.theEmptyStream)) endpred220 = KStream.theEmptyStream;
				else if (endpred220.isSingletonStream()) if ((endpred220 != Globals.FALSE)) endpred220 = matchresult;
					else endpred220 = KStream.theEmptyStream;
				else
				{
					Flowable objl222 = endpred220;
					com_ms_dxmedia_Statics_concat me = this;
					int lab224 = 1;
					Object[] objl223 = new Object[1];
					objl223[0] = matchresult;
					endpred220 = objl222.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(me, lab224, objl223))));
				}
				return endpred220;
			}
		}
		
		/// <summary>
		/// m66744 on z167125 and on z166745 of constant z168311.
		/// </summary>
		public Flowable m71944(Environment env, Globals globals)
		{
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z168311)).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), ((Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), ((Flowable)(null)), globals);
		}
		
		/// <summary>
		/// Binds the last element to z167125 within the first pattern.
		/// </summary>
		public Flowable z171945(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, ((Flowable)(exp))));
			return cframe;
		}
		
		/// <summary>
		/// Guard filter for m67124 in the first pattern; the multi-answer case uses label 0.
		/// </summary>
		public Flowable z171943(Flowable matchresult, Environment env, Globals globals)
		{
			if ((matchresult == KStream.theEmptyStream)) return KStream.theEmptyStream;
			else
			{
				Flowable endpred225 = null;
				endpred225 = m71940(env.adjoin(((Frame)(matchresult))), globals);
				if ((endpred225 == KStream.theEmptyStream)) endpred225 = KStream.theEmptyStream;
				else if (endpred225.isSingletonStream()) if ((endpred225 != Globals.FALSE)) endpred225 = matchresult;
					else endpred225 = KStream.theEmptyStream;
				else
				{
					Flowable objl227 = endpred225;
					com_ms_dxmedia_Statics_concat me = this;
					int lab229 = 0;
					Object[] objl228 = new Object[1];
					objl228[0] = matchresult;
					endpred225 = objl227.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(me, lab229, objl228))));
				}
				return endpred225;
			}
		}
		
		/// <summary>
		/// m66744 on m67124 and on z166745 of constant z168311.
		/// </summary>
		public Flowable m71940(Environment env, Globals globals)
		{
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z168311)).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), ((Flowable)(null)), globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), ((Flowable)(null)), globals);
		}
		
		/// <summary>
		/// Binds the second element to m67124 within the first pattern.
		/// </summary>
		public Flowable z171941(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, ((Flowable)(exp))));
			return cframe;
		}
		
		/// <summary>
		/// Same m66778 functor check as z171965, used by the first pattern; its arguments go to
		/// z171937.
		/// </summary>
		public Flowable m71938(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = ((Sexp)(WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)))))) != null)
			{
				return z171937(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same two-argument rule as m71964: the first argument goes to z166775 and the second to
		/// z166751, and any other count fails.
		/// </summary>
		public Flowable z171937(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, ((Flowable)(exp.car))));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, ((Flowable)(exp.car))));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continuation dispatcher called by GenericInternalFunction. label chooses the step, state
		/// is the array saved when that continuation was created, and arg is the frame or predicate
		/// answer that flatmap supplies.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				// The guard labels are 0, 1, 4, 5, 7, 8, 11 and 12. arg is one predicate answer:
				// FALSE removes it, and anything else yields the saved frame in state[0].
				case 0:
					if ((arg != Globals.FALSE)) result = ((Flowable)(state[0]));
					else return KStream.theEmptyStream;
					break;
				case 1:
					if ((arg != Globals.FALSE)) result = ((Flowable)(state[0]));
					else return KStream.theEmptyStream;
					break;
				// The continuation labels are 2, 3, 6, 9, 10 and 13. arg is a matched frame, and
				// state holds the remaining list, the environment and globals.
				case 2:
					result = z171939(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
					break;
				// Label 3 comes from m71948 and continues the first pattern after the sub-pattern.
				case 3:
					result = m71936(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
					break;
				// Label 4 belongs to m71956's guard.
				case 4:
					if ((arg != Globals.FALSE)) result = ((Flowable)(state[0]));
					else return KStream.theEmptyStream;
					break;
				case 5:
					if ((arg != Globals.FALSE)) result = ((Flowable)(state[0]));
					else return KStream.theEmptyStream;
					break;
				// Label 6 comes from z171961 and finishes the second pattern.
				case 6:
					result = m71952(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
					break;
				case 7:
					if ((arg != Globals.FALSE)) result = ((Flowable)(state[0]));
					else return KStream.theEmptyStream;
					break;
				case 8:
					if ((arg != Globals.FALSE)) result = ((Flowable)(state[0]));
					else return KStream.theEmptyStream;
					break;
				// Label 9 comes from z171963 and finishes the third pattern.
				case 9:
					result = m71966(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
					break;
				// Label 10 comes from m71976 and continues the third pattern after the
				// sub-pattern.
				case 10:
					result = z171963(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
					break;
				case 11:
					if ((arg != Globals.FALSE)) result = ((Flowable)(state[0]));
					else return KStream.theEmptyStream;
					break;
				case 12:
					if ((arg != Globals.FALSE)) result = ((Flowable)(state[0]));
					else return KStream.theEmptyStream;
					break;
				// Label 13 comes from z171989 and finishes the fourth pattern.
				case 13:
					result = m71980(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
					break;
			}
			// A label outside 0 to 13 matches no case, and null is returned.
			return result;
		}
	}
	
	// END COm/$Ms/Dxmedia/Statics/concat


}
