/*
 * Dispatches on one value taken from the closure's environment. z166209 reads the head of the
 * variable m64544, tries thirteen pattern matchers against it in a fixed order, and stops at the
 * first one that returns a non-empty stream. The first frame of that stream holds the pattern's
 * bindings; it is adjoined to the environment so the result expression can look those names up.
 * Most branches build a nested call tree by applying looked-up functions to argument lists chained
 * with Compound.consFunc. Other branches call z164631 with no arguments, build a five-element call
 * to m64584 headed by Globals.TRUE, or return Compound.nil, and Globals.FALSE comes back when no
 * pattern matches.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
	public partial class com_ms_dll_DllLib_write2 : ClosureAtom
	{
		/// <summary>
		/// The order of the else-if chain is the priority order of the patterns. A value that
		/// several patterns accept is handled only by the earliest one, so reordering or inserting
		/// a branch changes the result for such values. Every matcher receives the same sxp, the
		/// same empty frame and the original env. env is reassigned only inside the branch that is
		/// taken, and that branch returns at once.
		/// </summary>
		public Flowable z166209(Environment env, Globals globals)
		{
			// getHead keeps only the first element of the value bound to m64544, so nothing after
			// that head reaches the patterns. The lookup runs once, before any matching, and the
			// same sxp is handed to every attempt.
			Sexp sxp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64544).getHead();
			// Holds the stream from the most recent matcher. A successful stream is kept here so
			// that its head can be adjoined inside the branch.
			Flowable match = null;
			// f is never reassigned, so every matcher starts from PairFrame.nil with no bindings
			// left over from an earlier attempt.
			Frame f = PairFrame.nil;
			// A matcher signals failure by returning KStream.theEmptyStream, and the comparison is
			// by reference. Any other stream counts as a match, however many elements it holds.
			if ((match = m66228(sxp, f, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first frame of the match stream is used, and any further solutions are
				// ignored. The adjoin must come before the result is built, because every name
				// looked up there, including z164557, m64558 and z164703, is resolved in the
				// extended env.
				env = env.adjoin((Frame)match.getHead());
				// Calls z164563 with two arguments. The first is z164579 applied to (m64566 of
				// z164573, z166229). The second is z164565 applied to three values: m64566 of
				// z164557, m64566 of m64558 and m64566 of z164703. Each list is built by chaining
				// elements with Compound.consFunc and ends in Compound.nil, so arguments keep
				// their written order. z166229 is cast from xxxxx as a constant rather than looked
				// up in env.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164563).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164579).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164573).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.z166229).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164565).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if ((match = z166245(sxp, f, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoins the second pattern's frame even though the result below reads only
				// z164631. That lookup still goes through the extended env.
				env = env.adjoin((Frame)match.getHead());
				// Calls z164631 with an empty argument list. The second, fourth, sixth and eighth
				// patterns all end in this same call, so they differ only in which inputs they
				// accept.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164631).apply(Compound.nil, null, globals);
			}
			else if ((match = m66264(sxp, f, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoins the third pattern's bindings. As in the first branch, the result reads
				// z164557, m64558 and z164703 from the extended env.
				env = env.adjoin((Frame)match.getHead());
				// Same shape as the first branch except that the z164557 value is wrapped as
				// m64656 over (m64548 of z18107, z164557). The seventh pattern builds this same
				// tree, so a change to one of them should be mirrored in the other.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164563).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164579).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164573).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.z166229).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164565).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64656).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64548).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.z18107).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if ((match = m66280(sxp, f, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				// Fourth pattern, with the same zero-argument call to z164631 as the second. If
				// these inputs ever need a different result, this is the line that has to change.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164631).apply(Compound.nil, null, globals);
			}
			else if ((match = z166299(sxp, f, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				// Fifth pattern. Its tree is identical to the first branch, including the plain
				// m64566 of z164557, so the first and fifth patterns differ only in the shapes of
				// sxp they accept.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164563).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164579).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164573).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.z166229).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164565).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if ((match = z166315(sxp, f, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				// Sixth pattern, again the empty-argument call to z164631.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164631).apply(Compound.nil, null, globals);
			}
			else if ((match = m66334(sxp, f, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				// The wrapped z164557 becomes the first of z164565's three arguments. m64656
				// receives (m64548 of the constant z18107, m64566 of z164557), and the other two
				// arguments are m64566 of m64558 and m64566 of z164703. Like z166229, z18107 is
				// taken from xxxxx rather than from env.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164563).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164579).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164573).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.z166229).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164565).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64656).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64548).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.z18107).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164703).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if ((match = m66350(sxp, f, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				// Eighth pattern and the last branch that calls z164631.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164631).apply(Compound.nil, null, globals);
			}
			else if ((match = m66364(sxp, f, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				// Ninth pattern. Here z164565 gets two arguments instead of three: the wrapped
				// z164557 and m64566 of m64558. This tree never reads z164703.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164563).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164579).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164573).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.z166229).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164565).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64656).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64548).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.z18107).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if ((match = z166375(sxp, f, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				// Tenth pattern, which builds a different result: m64584 applied to a five-element
				// list. In order, the elements are Globals.TRUE, z164585 of (m64586(), m64660()),
				// the constant z166229, a z164587 call, and m64548 of the constant m7352. z164587
				// gets two z164661 results of three arguments each. The first is (m64662(),
				// z164663 of the theexecuting result for z164557, m64548 of z18107), and the
				// second is (m64662(), z164663 of the theexecuting result for m64558, m66376()).
				// theexecuting receives a one-element Compound of m64664 together with the bound
				// value itself, not that value passed through m64566.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64584).apply(((Sexp)Globals.TRUE).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164585).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64586).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64660).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.z166229).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164661).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64662).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164663).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64664, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64548).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.z18107).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164661).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64662).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164663).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64664, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m66376).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64548).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.m7352).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
			}
			else if ((match = m66390(sxp, f, env, globals)) != KStream.theEmptyStream)
			{
				// Eleventh pattern. Its tree is the last one in the chain that calls z164563.
				env = env.adjoin((Frame)match.getHead());
				// The ninth branch's tree: wrapped z164557 and m64558, as this pattern binds no z164703.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164563).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164579).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164573).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.z166229).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164565).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64656).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64548).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.z18107).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if ((match = z166401(sxp, f, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				// Twelfth pattern, with the same five-element m64584 call as the tenth branch. The
				// only difference is that the third argument of the second z164661 call is
				// z165821() instead of m66376(). Changes to the shared parts should be made in
				// both branches.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64584).apply(((Sexp)Globals.TRUE).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164585).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64586).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64660).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.z166229).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164661).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64662).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164663).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64664, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164557)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64548).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.z18107).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164661).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64662).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164663).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64664, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64558)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z165821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64548).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.m7352).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
			}
			else if ((match = m66402(sxp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// The thirteenth matcher is passed PairFrame.nil directly rather than f. Because f
				// is never reassigned, this is the same starting frame the other matchers get.
				env = env.adjoin((Frame)match.getHead());
				// A match on this last pattern returns Compound.nil whatever it bound, so the
				// adjoined env goes unused. Inputs that no pattern accepts fall through to the
				// else below and get Globals.FALSE instead.
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
	
	}
}
