/*
 * Rewrites an expression headed by one fixed functor, choosing a translation by how many arguments
 * follow it. apply matches incoming arguments against pattern z118155 and passes the result to
 * Rewrite, which tries a six-argument form, then a three-argument form, then a catch-all yielding
 * Compound.nil. A matched form binds its arguments to fixed names, adjoins them to the
 * environment, evaluates a test through m18772 and flatmaps it into ifinternalfunction, which
 * calls ifmethod with a label pair. The chosen Translate method forces a list through
 * MUtils.theexecuting for its effects, then returns an expression; WithTemp variants first define
 * m18748.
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


	/// <summary>
	/// Declares no fields of its own, and every method reads its inputs from the Environment it is
	/// given. The argument names bound in BindShortFormArgs and BindFullFormArgs are therefore the
	/// only link between matching and translating.
	/// </summary>
	public class com_ms_win32_MMTIME_MMTIME:ClosureAtom
	{
		/// <summary>
		/// The environment passed here is kept by the base class and is the one apply matches
		/// against, since apply refers to env without declaring it.
		/// </summary>
		public com_ms_win32_MMTIME_MMTIME(Environment env):base(env)
		{
		}
		/// <summary>
		/// Entry point when this closure is applied. args is matched against pattern z118155 within
		/// the constructor's environment, and Rewrite works only from the environment that match
		/// returns; the exp parameter is not read.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newEnv;

			// env here is the inherited member set by the constructor, not a parameter. newEnv is
			// expected to bind z118155, which Rewrite reads first.
			newEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return Rewrite(newEnv,  globals);
		}

		/// <summary>
		/// Tries the three forms in a fixed order and returns at the first that succeeds. For the
		/// full and short forms the value returned is the flatmap result, so the translate methods
		/// run inside ifinternalfunction's callback rather than directly here.
		/// </summary>
		public Flowable Rewrite(Environment env, Globals globals)
		{
			// Only the first element of the z118155 binding is examined; any further elements or
			// solutions are never seen by any of the three matchers.
			Sexp temp0 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable b = null;
			// Both binders check the length before adding any binding, and this local is never
			// reassigned. The short-form attempt therefore starts from the same empty frame after
			// a failed full-form attempt.
			Frame cframe = PairFrame.nil;
			// Full form first. Both matchers require the same functor m18188 and differ only in
			// argument count (six versus three), so at most one can succeed. For example, m18188
			// followed by six items binds here, m18188 followed by three binds in the short form,
			// and m18188 followed by four falls through both to MatchAny.
			if((b = MatchFullForm(temp0, cframe, env, globals))!=KStream.theEmptyStream)
			{
				// The frame returned by the binder is adjoined so that z118173, m18740, z118741,
				// m18742, z118743 and m18744 resolve to the matched arguments in every lookup
				// below. The same holds in whichever translate method ifmethod later runs with
				// this env.
				env = env.adjoin(((Frame) b.getHead()));
				// Applies m18772 to the two-element list (value of z118173, result of calling
				// z118773 with no arguments). The result is flatmapped through ifinternalfunction,
				// which calls ifmethod with label 6 (TranslateFull) or 5 (TranslateFullWithTemp)
				// and this adjoined env; which of the two runs is left to ifinternalfunction.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18772).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173).cross(((InternalFunction) Compound.consFunc), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118773).apply(((Compound) Compound.nil), null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))), null, globals).flatmap(new ifinternalfunction(6, 5, this, env, globals));
			}
			// Short form, tried only when the full form failed: same functor, exactly three
			// arguments.
			if((b = MatchShortForm(temp0, cframe, env, globals))!=KStream.theEmptyStream)
			{
				// Adjoins only the three short-form bindings (z118173, m18740, z118741). The
				// full-form-only names m18742, z118743 and m18744 are not in this frame, and the
				// short translate methods do not read them.
				env = env.adjoin(((Frame) b.getHead()));
				// Same test as the full form, on the same first-argument name z118173. Only the
				// labels differ, 8 (TranslateShort) and 7 (TranslateShortWithTemp), so the only
				// difference from the full branch is which translate pair ifmethod can reach.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18772).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173).cross(((InternalFunction) Compound.consFunc), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118773).apply(((Compound) Compound.nil), null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))), null, globals).flatmap(new ifinternalfunction(8, 7, this, env, globals));
			}
			// Catch-all for expressions with another functor or argument count. MatchAny returns
			// the frame it is passed, here PairFrame.nil, without looking at temp0.
			if((b = MatchAny(temp0, PairFrame.nil, env, globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) b.getHead()));
				// Anything neither form accepts yields an empty Compound as the rewrite result
				// rather than an error.
				return Compound.nil;
			}
			// Reached only if the catch-all's result compares equal to KStream.theEmptyStream,
			// since both forms above return as soon as they match.
			return Globals.FALSE;
		}

		/// <summary>
		/// Accepts every input. expr, env and globals are ignored, and the result is cframe itself,
		/// which Rewrite then tests against the empty stream and adjoins.
		/// </summary>
		public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}


		/// <summary>
		/// Short-form translation without a temporary. It reads only the second and third
		/// short-form arguments (m18740 and z118741), not z118173, which Rewrite already used in
		/// the test. The list below is forced for its effects and its value dropped; the return
		/// value is built separately and reads no bound argument.
		/// </summary>
		public Flowable TranslateShort(Environment env, Globals globals)
		{
			// Applies the callable that MUtils.theexecuting returns for the one-element list
			// (z118751) and the value of m18752 to a two-element list. Each element is z118755
			// applied to a pair: first m18162 of (m18770's no-argument result, constant m18756)
			// with m18178 of m18740, then m18162 of (m18770's result, constant z118759) with
			// m18178 of z118741. forceAllSolutions makes every solution run now, before the return
			// expression is built.
			MUtils.theexecuting(new Compound(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118751), ((Compound) Compound.nil)), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18752)).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118755).apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18770).apply(((Compound) Compound.nil), null, globals).cross(((InternalFunction) Compound.consFunc), ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m18756).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
						null, globals).cross(((InternalFunction) Compound.consFunc),
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18740).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
					null, globals).cross(((InternalFunction) Compound.consFunc),
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118755).apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18770).apply(((Compound) Compound.nil), null, globals).cross(((InternalFunction) Compound.consFunc), ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z118759).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
						null, globals).cross(((InternalFunction) Compound.consFunc),
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118741).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
					null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
				null, globals).forceAllSolutions();
			// Returns m18190 applied to a one-element list holding z118191 of (z118771's
			// no-argument result, m18192's no-argument result), the same expression TranslateFull
			// returns. Each x.cross(consFunc, rest) puts x in front of rest, so the nesting reads
			// as argument lists ending in Compound.nil.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18190).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118771).apply(((Compound) Compound.nil), null, globals).cross(((InternalFunction) Compound.consFunc), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(((Compound) Compound.nil), null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))), null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals);
		}

		/// <summary>
		/// Uses the same targets and arguments as TranslateShort but routes them through m18748. It
		/// first defines m18748 in env as z118749 applied to (constant m18750, m18162 of (z118163
		/// of m18164's no-argument result, constant z118663)) and forces that definition. Every
		/// later lookup of m18748 in this method depends on that definition having run first.
		/// </summary>
		public Flowable TranslateShortWithTemp(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18748, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118749).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m18750).cross(((InternalFunction) Compound.consFunc), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(((Compound) Compound.nil), null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) ((Flowable)(((Flowable) (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z118663)) .cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)))))), null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))), null, globals))).forceAllSolutions();
			// Four elements this time. The first is z118753 applied to m18754. The second is a
			// z118755 pair giving m18178 of m18748 the value m18190 of z118191 of (m18162 of
			// (z118163 of m18164's result, z118663), m18192's result). The last two are the pairs
			// from TranslateShort, with m18178 of m18748 in place of m18770's result as the first
			// item of each m18162 list. The whole list is forced and its value dropped.
			MUtils.theexecuting(new Compound(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118751), ((Compound) Compound.nil)), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18752)).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118753).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18754).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc),
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118755).apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18748).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc),
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18190).apply(
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(
							env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(((Compound) Compound.nil), null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc), ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z118663).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
								null, globals).cross(((InternalFunction) Compound.consFunc), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(((Compound) Compound.nil), null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
							null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)),
						null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
					null, globals).cross(((InternalFunction) Compound.consFunc),
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118755).apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18748).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc), ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m18756).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
						null, globals).cross(((InternalFunction) Compound.consFunc),
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18740).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
					null, globals).cross(((InternalFunction) Compound.consFunc),
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118755).apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18748).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc), ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z118759).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
						null, globals).cross(((InternalFunction) Compound.consFunc),
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118741).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
					null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))))),
				null, globals).forceAllSolutions();
			// Returns m18178 of m18748 instead of the m18190 expression TranslateShort returns.
			// That expression's shape was already used above as the value paired with m18178 of
			// m18748, with m18162 of (…, z118663) in place of z118771's result.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18748).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals);
		}

		/// <summary>
		/// Checks the functor and, if it is m18188, binds the arguments after it. Any other
		/// expression gives KStream.theEmptyStream, which Rewrite treats as no match.
		/// </summary>
		public Flowable MatchShortForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null when the functor check fails. On success exp
			// is reassigned to the returned expression, and its cdr drops the functor so that
			// BindShortFormArgs sees only the argument list.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188))!=null)
				return BindShortFormArgs(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds exactly three arguments by position, in order, into cframe. The names match the
		/// first three of BindFullFormArgs, so code reading z118173, m18740 or z118741 works after
		/// either match.
		/// </summary>
		public Flowable BindShortFormArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The argument count must be exactly three. For example, arguments (a b c) give
			// z118173=a, m18740=b and z118741=c, while two or four arguments bind nothing and
			// return the empty stream.
			if(exp.Length()==3)
			{
				// First argument: the one Rewrite's test passes to m18772.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, ((Flowable) exp.car)));
				exp = exp.cdr;
				// Second argument, read by the short translate methods through m18178 and paired
				// with constant m18756.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18740, ((Flowable) exp.car)));
				exp = exp.cdr;
				// Third argument, paired with constant z118759 in the short translate methods.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118741, ((Flowable) exp.car)));
				exp = exp.cdr;
				// The extended frame is returned as the match result, and Rewrite reads it back
				// with getHead and adjoins it.
				return cframe;
			}
			// Wrong argument count: the empty stream signals no match, and Rewrite moves on to the
			// next form.
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Full-form translation without a temporary. Its z118759 value folds four parts with
		/// m18760, nested to the left: m18760(m18760(m18760(A, B), C), D). Each part applies m18762
		/// to (m18178 of one argument, z118763 of constant m18764), using m18740 for A, z118741 for
		/// B, m18742 for C and z118743 for D. A is then wrapped in z118761 twice. B, C and D are
		/// each wrapped in z118761, passed to z118765 with constant m18766, z118767 or m18768
		/// respectively, then wrapped in z118761 again. z118173 is not read here.
		/// </summary>
		public Flowable TranslateFull(Environment env, Globals globals)
		{
			// The list passed to the theexecuting callable holds three z118755 pairs, each headed
			// by m18162 of (m18770's no-argument result, a constant). The first, for constant
			// m18756, gets m18162 of (z118163 of m18164's result, m18162 of (z118163 of z118757,
			// m18758)) and reads no bound argument. The second, for z118759, gets the m18760 fold
			// described above. The third, for z118733, gets m18178 of m18744, the sixth argument.
			// All solutions are forced and the value dropped.
			MUtils.theexecuting(new Compound(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118751), ((Compound) Compound.nil)), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18752)).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118755).apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18770).apply(((Compound) Compound.nil), null, globals).cross(((InternalFunction) Compound.consFunc), ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m18756).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
						null, globals).cross(((InternalFunction) Compound.consFunc),
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(((Compound) Compound.nil), null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc),
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(
							env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z118757).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc), ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m18758).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
							null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
						null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
					null, globals).cross(((InternalFunction) Compound.consFunc),
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118755).apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18770).apply(((Compound) Compound.nil), null, globals).cross(((InternalFunction) Compound.consFunc), ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z118759).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
						null, globals).cross(((InternalFunction) Compound.consFunc),
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18760).apply(
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18760).apply(
							env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18760).apply(
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118761).apply(
									env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118761).apply(
										env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18762).apply(
											env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18740).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118763).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m18764).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
											null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)),
										null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)),
									null, globals).cross(((InternalFunction) Compound.consFunc),
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118761).apply(
									env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118765).apply(
										env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118761).apply(
											env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18762).apply(
												env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118741).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118763).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m18764).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
												null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)),
											null, globals).cross(((InternalFunction) Compound.consFunc), ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m18766).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
										null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)),
									null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
								null, globals).cross(((InternalFunction) Compound.consFunc),
							env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118761).apply(
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118765).apply(
									env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118761).apply(
										env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18762).apply(
											env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18742).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118763).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m18764).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
											null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)),
										null, globals).cross(((InternalFunction) Compound.consFunc), ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z118767).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
									null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)),
								null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
							null, globals).cross(((InternalFunction) Compound.consFunc),
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118761).apply(
							env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118765).apply(
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118761).apply(
									env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18762).apply(
										env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118743).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118763).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m18764).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
										null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)),
									null, globals).cross(((InternalFunction) Compound.consFunc), ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m18768).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
								null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)),
							null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
						null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
					null, globals).cross(((InternalFunction) Compound.consFunc),
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118755).apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18770).apply(((Compound) Compound.nil), null, globals).cross(((InternalFunction) Compound.consFunc), ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z118733).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
						null, globals).cross(((InternalFunction) Compound.consFunc),
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18744).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
					null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)))),
				null, globals).forceAllSolutions();
			// Returns the same expression as TranslateShort, built only from z118771, m18192,
			// z118191 and m18190, so it reads no bound argument name.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18190).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118771).apply(((Compound) Compound.nil), null, globals).cross(((InternalFunction) Compound.consFunc), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(((Compound) Compound.nil), null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))), null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals);
		}

		/// <summary>
		/// Full-form translation routed through m18748. m18748 is defined and forced first, exactly
		/// as in TranslateShortWithTemp, so every later lookup of it in this method finds that
		/// value.
		/// </summary>
		public Flowable TranslateFullWithTemp(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18748, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118749).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m18750).cross(((InternalFunction) Compound.consFunc), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(((Compound) Compound.nil), null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc), ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z118663).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))), null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))), null, globals))).forceAllSolutions();
			// Five elements. The first two, z118753 of m18754 and the z118755 pair initializing
			// m18178 of m18748, are identical to TranslateShortWithTemp. The last three are the
			// TranslateFull pairs, with m18178 of m18748 replacing m18770's result as the first
			// m18162 item. The m18760 fold over the second to fifth arguments and the m18744 pair
			// are unchanged. The list is forced and its value discarded.
			MUtils.theexecuting(new Compound(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118751), ((Compound) Compound.nil)), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18752)).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118753).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18754).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc),
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118755).apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18748).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc),
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18190).apply(
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(
							env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(((Compound) Compound.nil), null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc), ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z118663).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
								null, globals).cross(((InternalFunction) Compound.consFunc), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(((Compound) Compound.nil), null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
							null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)),
						null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
					null, globals).cross(((InternalFunction) Compound.consFunc),
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118755).apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18748).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc), ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m18756).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
						null, globals).cross(((InternalFunction) Compound.consFunc),
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(((Compound) Compound.nil), null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc),
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(
							env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z118757).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc), ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m18758).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
							null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
						null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
					null, globals).cross(((InternalFunction) Compound.consFunc),
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118755).apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18748).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc), ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z118759).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
						null, globals).cross(((InternalFunction) Compound.consFunc),
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18760).apply(
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18760).apply(
							env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18760).apply(
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118761).apply(
									env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118761).apply(
										env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18762).apply(
											env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18740).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118763).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m18764).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
											null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)),
										null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)),
									null, globals).cross(((InternalFunction) Compound.consFunc),
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118761).apply(
									env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118765).apply(
										env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118761).apply(
											env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18762).apply(
												env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118741).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118763).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m18764).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
												null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)),
											null, globals).cross(((InternalFunction) Compound.consFunc), ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m18766).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
										null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)),
									null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
								null, globals).cross(((InternalFunction) Compound.consFunc),
							env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118761).apply(
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118765).apply(
									env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118761).apply(
										env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18762).apply(
											env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18742).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118763).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m18764).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
											null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)),
										null, globals).cross(((InternalFunction) Compound.consFunc), ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z118767).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
									null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)),
								null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
							null, globals).cross(((InternalFunction) Compound.consFunc),
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118761).apply(
							env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118765).apply(
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118761).apply(
									env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18762).apply(
										env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118743).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118763).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m18764).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
										null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)),
									null, globals).cross(((InternalFunction) Compound.consFunc), ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m18768).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
								null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)),
							null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
						null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
					null, globals).cross(((InternalFunction) Compound.consFunc),
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118755).apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18748).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc), ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z118733).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
						null, globals).cross(((InternalFunction) Compound.consFunc),
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18744).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))),
					null, globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)))))),
				null, globals).forceAllSolutions();
			// Returns m18178 of m18748, the same value TranslateShortWithTemp returns, so both
			// WithTemp variants end on the temporary rather than on the m18190 expression.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18748).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)), null, globals);
		}

		/// <summary>
		/// Uses the same functor check as MatchShortForm with the same m18188; only the binder
		/// differs, so argument count alone separates the two forms.
		/// </summary>
		public Flowable MatchFullForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from wfeFunctorCheckExpression means the functor differs. Otherwise the cdr
			// strips the functor before binding.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188))!=null)
				return BindFullFormArgs(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds exactly six arguments by position. The first three names are shared with
		/// BindShortFormArgs; m18742, z118743 and m18744 exist only in this form.
		/// </summary>
		public Flowable BindFullFormArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For example, arguments (a b c d e f) bind z118173=a, m18740=b, z118741=c, m18742=d,
			// z118743=e and m18744=f. Five or seven arguments bind nothing and return the empty
			// stream, and a three-argument list is left for MatchShortForm.
			if(exp.Length()==6)
			{
				// First argument, read only by Rewrite's test.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, ((Flowable) exp.car)));
				exp = exp.cdr;
				// The second to fifth arguments become the four parts combined with m18760 in the
				// full translate methods.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18740, ((Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118741, ((Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18742, ((Flowable) exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118743, ((Flowable) exp.car)));
				exp = exp.cdr;
				// Sixth argument, paired with constant z118733 rather than folded in with the
				// others.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18744, ((Flowable) exp.car)));
				exp = exp.cdr;
				// The returned frame holds all six bindings and becomes the head that Rewrite
				// adjoins.
				return cframe;
			}
			// Length mismatch: the empty stream makes Rewrite try the short form next.
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Callback that ifinternalfunction makes with one of the labels Rewrite gave it,
		/// dispatching to the matching translate method. Those methods read the argument names from
		/// env, so env must be the one Rewrite adjoined with the match frame.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			// Labels pair up by form: 5 and 6 come from the full-form branch, 7 and 8 from the
			// short-form branch. In each pair the lower label selects the WithTemp variant.
			switch(label)
			{
				case 7:
					result = TranslateShortWithTemp(env, globals);
					break;
				case 8:
					result = TranslateShort(env, globals);
					break;
				case 5:
					result = TranslateFullWithTemp(env, globals);
					break;
				case 6:
					result = TranslateFull(env, globals);
					break;
			}
			// Any label other than 5 to 8 leaves result at null, and null is returned.
			return result;
		}
	}
}
