/*
 * Runs a chain of pattern-matching steps for a closure atom, in which an empty stream means "no
 * match" at every stage. Functor-check methods (m62894, z162883) test an expression's head and
 * pass its argument list to list walkers (z162893, z162881, m62884). The walkers bind one element
 * into a Frame and hand the rest to a numbered continuation through GenericInternalFunction.
 * Filter methods then evaluate a guard in the environment extended by that frame and keep or drop
 * the frame by the guard's result. The methods here use no fields, so all state travels through
 * the Frame and Environment arguments.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
	public partial class java_util_Arrays_fill : ClosureAtom
	{
		/// <summary>
		/// Filters one candidate frame by the guard z162901; a frame that is already the empty
		/// stream is passed through as failure.
		/// </summary>
		public Flowable m62904 (Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else {
				Flowable fresult = null;
				// The guard sees the new binding only because the frame is adjoined to env before
				// evaluation.
				fresult = z162901 (env.adjoin ((Frame)matchresult), globals);
				if (fresult == KStream.theEmptyStream)
					fresult = KStream.theEmptyStream;
				else if (fresult.isSingletonStream ()) {
					// Compares by reference against the shared FALSE object, so only that exact
					// value rejects the frame; a single result of any other value, for example
					// TRUE, returns the input frame unchanged.
					if (fresult != Globals.FALSE)
						fresult = matchresult;
					else
						fresult = KStream.theEmptyStream;
				} else
					fresult = fresult.flatmap (new GenericInternalFunction (this, 147,
						matchresult));
				// A result with several solutions is sent item by item to continuation 147 with
				// the frame, which decides how each one affects the match.
				return fresult;
			}
		}

		/// <summary>
		/// Calls the function bound to m58936 with two arguments: the value bound to z158917, and
		/// the result of calling m62144 with no arguments.
		/// </summary>
		public Flowable z162901 (Environment env, Globals globals)
		{
			return env.lookupVariable (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58936).apply (env.lookupVariable (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158917).cross ((InternalFunction)Compound.consFunc, env.lookupVariable (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m62144).apply ((Compound)Compound.nil, null, globals).cross ((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)),
				null, globals);
		}

		/// <summary>
		/// Adds a binding of z158917 to the matched expression and returns the extended frame as a
		/// one-frame result.
		/// </summary>
		public Flowable m62902 (Sexp exp, Frame cframe, Environment env,
		                         Globals globals)
		{
			cframe = cframe.addBinding (new Binding (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158917, exp));

			return cframe;
		}

		/// <summary>
		/// Same keep-or-drop logic as m62904, with guard z162897 and continuation 146.
		/// </summary>
		public Flowable m62900 (Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else {
				Flowable fresult = null;
				fresult = z162897 (env.adjoin ((Frame)matchresult), globals);
				if (fresult == KStream.theEmptyStream)
					fresult = KStream.theEmptyStream;
				else if (fresult.isSingletonStream ()) {
					if (fresult != Globals.FALSE)
						fresult = matchresult;
					else
						fresult = KStream.theEmptyStream;
				} else
					fresult = fresult.flatmap (new GenericInternalFunction (this, 146,
						matchresult));
				return fresult;
			}
		}

		/// <summary>
		/// Calls m58936 on the value of m58916 and on z161989 applied to (m62144(), constant m984);
		/// it expects m58916 to be bound, as m62898 or m62886 do.
		/// </summary>
		public Flowable z162897 (Environment env, Globals globals)
		{
			return env.lookupVariable (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58936).apply (env.lookupVariable (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58916).cross ((InternalFunction)Compound.consFunc, env.lookupVariable (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z161989).apply (env.lookupVariable (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m62144).apply ((Compound)Compound.nil, null, globals).cross ((InternalFunction)Compound.consFunc, ((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.m984).cross ((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross ((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)),
				null, globals);
		}
		/// <summary>
		/// Binds m58916 to the matched expression; m62886 builds the same binding.
		/// </summary>
		public Flowable m62898 (Sexp exp, Frame cframe, Environment env,
		                         Globals globals)
		{
			cframe = cframe.addBinding (new Binding (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58916, exp));

			return cframe;
		}
		/// <summary>
		/// Reads both m58916 and z158917, so both bindings must be in env before this runs.
		/// </summary>
		public Flowable z162895 (Environment env, Globals globals)
		{
			// Runs m59588 on the value of m62212 first and forces all of its solutions only for
			// their effect, because the result is discarded; moving it after the return call would
			// skip it.
			env.lookupVariable (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m59588).apply (env.lookupVariable (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m62212).cross ((InternalFunction)Compound.consFunc,
				(Flowable)Compound.nil), null, globals).forceAllSolutions ();
			// Returns m58888 applied to two values: z158889 over (z158823 of z159585(), constant
			// z162465), and m58890 over the m58844 results for m58916 and for z158917, in that
			// order.
			return env.lookupVariable (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58888).apply (env.lookupVariable (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158889).apply (env.lookupVariable (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158823).apply (env.lookupVariable (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z159585).apply ((Compound)Compound.nil, null, globals).cross ((InternalFunction)Compound.consFunc,
			(Flowable)Compound.nil), null, globals).cross ((InternalFunction)Compound.consFunc, ((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.z162465).cross ((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals
			).cross ((InternalFunction)Compound.consFunc, env.lookupVariable (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58890).apply (env.lookupVariable (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58844).apply (env.lookupVariable (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58916).cross ((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross ((InternalFunction)Compound.consFunc, env.lookupVariable (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58844).apply (env.lookupVariable (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158917).cross ((InternalFunction)Compound.consFunc,
			(Flowable)Compound.nil), null, globals).cross ((InternalFunction)Compound.consFunc,
			(Flowable)Compound.nil)), null, globals).cross ((InternalFunction)Compound.consFunc,
			(Flowable)Compound.nil)), null, globals);
		}
		/// <summary>
		/// Entry matcher: a non-null result from the functor check against z158839 counts as a
		/// match, and its argument list (cdr) is then walked by z162893.
		/// </summary>
		public Flowable m62894 (Sexp exp, Frame cframe, Environment env,
		                         Globals globals)
		{
			if ((exp =
				WfeHelper.wfeFunctorCheckExpression (exp,
					(Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158839)) !=
				null) {
				return z162893 (((Compound)exp).cdr, cframe, env, globals);
			} else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Walks an argument list: the first element must pass the functor check z162883, and each
		/// resulting frame goes with the remaining elements and the same env to continuation 145.
		/// </summary>
		public Flowable z162893 (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An exhausted list means the walk failed here, so nil yields the empty stream rather
			// than the frame.
			if (exp != Compound.nil) {
				return z162883 (exp.car, cframe, env, globals).flatmap (new GenericInternalFunction (this, 145, exp.cdr, env, globals));
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds the first element to m58916, filters that frame with guard m62888, and passes
		/// survivors with the rest of the list to continuation 144.
		/// </summary>
		public Flowable z162881 (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) {
				return m62888 (m62886 (exp.car, cframe, env, globals), env, globals).flatmap (new GenericInternalFunction (this, 144, exp.cdr, env, globals));
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts only a one-element list: (x) binds x to z158917 and is filtered by m62892, while
		/// () or (x y) yields the empty stream.
		/// </summary>
		public Flowable m62884 (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return m62892 (m62890 (exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Keep-or-drop filter for guard z162889, sending multi-solution results to continuation
		/// 143.
		/// </summary>
		public Flowable m62892 (Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else {
				Flowable fresult = null;
				fresult = z162889 (env.adjoin ((Frame)matchresult), globals);
				if (fresult == KStream.theEmptyStream)
					fresult = KStream.theEmptyStream;
				else if (fresult.isSingletonStream ()) {
					if (fresult != Globals.FALSE)
						fresult = matchresult;
					else
						fresult = KStream.theEmptyStream;
				} else
					fresult = fresult.flatmap (new GenericInternalFunction (this, 143,
						matchresult));
				return fresult;
			}
		}

		/// <summary>
		/// Builds the same call as z162901: m58936 applied to z158917's value and m62144().
		/// </summary>
		public Flowable z162889 (Environment env, Globals globals)
		{
			return env.lookupVariable (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58936).apply (env.lookupVariable (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158917).cross ((InternalFunction)Compound.consFunc, env.lookupVariable (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m62144).apply ((Compound)Compound.nil, null, globals).cross ((InternalFunction)Compound.consFunc,
			(Flowable)Compound.nil)), null, globals);
		}
		/// <summary>
		/// Same z158917 binding as m62902, used by m62884 for the final list element.
		/// </summary>
		public Flowable m62890 (Sexp exp, Frame cframe, Environment env,
		                         Globals globals)
		{
			cframe = cframe.addBinding (new Binding (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158917, exp));

			return cframe;
		}
		/// <summary>
		/// Keep-or-drop filter for guard z162885, sending multi-solution results to continuation
		/// 142.
		/// </summary>
		public Flowable m62888 (Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else {
				Flowable fresult = null;
				fresult = z162885 (env.adjoin ((Frame)matchresult), globals);
				if (fresult == KStream.theEmptyStream)
					fresult = KStream.theEmptyStream;
				else if (fresult.isSingletonStream ()) {
					if (fresult != Globals.FALSE)
						fresult = matchresult;
					else
						fresult = KStream.theEmptyStream;
				} else
					fresult = fresult.flatmap (new GenericInternalFunction (this, 142,
						matchresult));
				return fresult;
			}
		}
		
		/// <summary>
		/// Builds the same call as z162897, so it depends on the m58916 binding that m62886 adds.
		/// </summary>
		public Flowable z162885 (Environment env, Globals globals)
		{
			return env.lookupVariable (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58936).apply (env.lookupVariable (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58916).cross ((InternalFunction)Compound.consFunc, env.lookupVariable (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z161989).apply (env.lookupVariable (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m62144).apply ((Compound)Compound.nil, null, globals).cross ((InternalFunction)Compound.consFunc, ((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxxx.m984).cross ((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross ((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)),
			null, globals);
		}
		public Flowable m62886 (Sexp exp, Frame cframe, Environment env,
		                         Globals globals)
		{
			cframe = cframe.addBinding (new Binding (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.m58916, exp));

			return cframe;
		}
		/// <summary>
		/// Checks a single element against the functor z158835; on a match its arguments go to
		/// m62882 with the current frame.
		/// </summary>
		public Flowable z162883 (Sexp exp, Frame cframe, Environment env,
		                          Globals globals)
		{
			if ((exp =
				WfeHelper.wfeFunctorCheckExpression (exp,
					(Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq.xxxx.z158835)) !=
				null) {
				return m62882 (((Compound)exp).cdr, cframe, env, globals);
			} else
				return KStream.theEmptyStream;
		}

	}
}
