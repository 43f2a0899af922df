/*
 * Implements a closure that matches its arguments against pattern m5224 and rewrites the bound
 * value when it has the form (m5244 (m5258 a b) c d). apply builds an environment and hands it to
 * z15447. z15447 checks the shape through m5452, z15451, m5450 and z15449, then goes through
 * flatmap and call label 0 into m5448. The frames of bindings collected along that path are
 * adjoined to the environment before z15453 builds the result from the bound values. If the shape
 * fails, m5454 is tried as a fallback, and FALSE is returned if that also fails.
 */
namespace Zenletia.JLCA.Maps
{
	using System;

	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.primitives;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.utils;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	/// <summary>
	/// Closure whose apply is the entry point; call exists so the flatmap continuation created in
	/// z15451 can come back into this instance.
	/// </summary>
	public class com_ms_win32_GOBJENUMPROCPEN_gobjenumproc : ClosureAtom
	{
		/// <summary>
		/// The environment passed here is the one apply matches against, so it must already hold
		/// any outer bindings the looked-up functions in z15453 need.
		/// </summary>
		public com_ms_win32_GOBJENUMPROCPEN_gobjenumproc(Environment env) : base(env){}
		
		/// <summary>
		/// The exp parameter is not used; only args and the captured env feed the match.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.environments.Environment aux;
			// mmpat matches args against m5224 and returns the environment that the rest of the
			// closure reads m5224 from.
			aux = global::Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
			return z15447(aux, globals);
		} 

		public Flowable z15447(Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Sexp verb;
			Flowable _aux;
			Frame cf = PairFrame.nil;

			// getHead keeps only the first value bound to m5224, so later solutions of that lookup
			// are never examined.
			verb = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
			// For example, verb (m5244 (m5258 a b) c d) yields a frame binding z15255=a, z15241=b,
			// z15391=c and m5392=d, and takes this branch. A verb with any other functor or arity
			// yields the empty stream and falls to m5454.
			if((_aux = m5452(verb, cf, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first frame of the stream is adjoined, so if several matches were
				// produced, the later ones are dropped.
				env = env.adjoin((Frame)_aux.getHead());
				return z15453(env, globals);
			}
			else if((_aux = m5454(verb, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)_aux.getHead());
				// In this fallback, the result is Compound.nil and not the rewritten form.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else
				return Globals.FALSE;
		}

		/// <summary>
		/// Returns the frame it is given unchanged, so the fallback in z15447 succeeds whenever
		/// that frame is not the empty stream.
		/// </summary>
		public Flowable m5454(Sexp expr, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Needs z15255, z15391 and m5392 to be bound in env; z15447 ensures this by adjoining the
		/// frame from m5452 first.
		/// </summary>
		public Flowable z15453(Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// forceAllSolutions runs z15229 on the single-element list (z15427) to the end for its
			// effects; its result is discarded. The next line does the same for m5428.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15427).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5428).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), null, globals).forceAllSolutions();
			// Result is z15247 applied to the list (z15231(m5260(z15255), m5408),
			// m5248(m5260(z15391), m5260(m5392))), where each cross with consFunc builds an
			// argument list ending in Compound.nil. The constant m5408 is taken from xxxxx, not
			// from the environment.
			return (env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15247).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m5408).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5248).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15391).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5392).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)), null, globals));
		}

		/// <summary>
		/// wfeFunctorCheckExpression gives null when exp does not have functor m5244, and the empty
		/// stream then signals no match.
		/// </summary>
		public Flowable m5452(Sexp exp, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The cdr drops the functor, so z15451 sees only the argument list.
			if(((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5244)) != null))
				return z15451(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}//end of m5452

		/// <summary>
		/// An empty argument list cannot match, so it yields the empty stream.
		/// </summary>
		public Flowable z15451(Compound exp, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Compound.nil)
			{
				// The first argument is matched on its own; each frame it yields is then extended
				// with bindings for the remaining arguments.
				Flowable _a0_58 = m5450(exp.car, cframe, env, globals);
				// Label 0 with state {rest, env, globals} makes call run m5448 on every frame from
				// m5450, and flatmap gathers the results.
				global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction _a1_59 = new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new Object[]{exp.cdr,env,globals});
				return (_a0_58).flatmap(_a1_59);
			}
			else
				return KStream.theEmptyStream;
		}//end of z15451

		/// <summary>
		/// Needs exactly two remaining arguments, which gives the whole verb three arguments; any
		/// other count yields the empty stream for that frame.
		/// </summary>
		public Flowable m5448(Compound exp, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp.Length() == 2)
			{
				// Binds the second argument of the verb to z15391 and the third to m5392, adding
				// them to the frame received from the first-argument match.
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15391, (Flowable)(exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5392, (Flowable)(exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}//end of m5448

		/// <summary>
		/// The first argument must itself be a compound with functor m5258, or the empty stream is
		/// returned.
		/// </summary>
		public Flowable m5450(Sexp exp, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null))
				return z15449(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}//end of m5450

		/// <summary>
		/// Requires exactly two inner arguments, bound in order to z15255 and z15241; for (m5258 a
		/// b c), the length is 3 and nothing matches.
		/// </summary>
		public Flowable z15449(Compound exp, Frame cframe, Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, (Flowable)(exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, (Flowable)(exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}//end of z15449

		/// <summary>
		/// Dispatches continuations by label, and arg is the frame from m5450, cast back to Frame.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux = null;
			switch(label)
			{
				// state holds exactly what z15451 packed: the remaining argument list, the
				// environment and the globals, in that order.
				case 0:
					aux = m5448((Compound)state[0],(Frame)arg,(Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
			}
			// Any label other than 0 leaves aux null and returns null.
			return aux;
		}
	}//end of class
}//end of namespace
