/*
 * Rewrites one matched argument expression into a new expression built by calling functions looked
 * up in the environment, choosing among three rules. apply matches the incoming arguments under
 * the key m20434, and applyRules reads that binding back. It then tries firstRulePattern,
 * secondRulePattern and fallbackRulePattern in that order, taking the first that does not return
 * KStream.theEmptyStream. Each rule pattern checks a head functor and an exact argument count and
 * adds one binding per argument to a Frame; the winning frame is adjoined to the environment so
 * the rule body can look the bound values up by the same keys. Rule one's match runs through a
 * stream: pairPattern yields a frame, flatmap hands it to call with label 0, and call finishes the
 * match in firstRuleBindings.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.JLCA.Maps;

namespace Zenletia.JLCA.Maps
{
	
	/// <summary>
	/// Closure invoked through apply with an argument list; apply matches against the inherited env
	/// member, and all per-call data lives in the environments built from that match rather than in
	/// fields of this class.
	/// </summary>
	public class com_ms_directX_Direct3dRM_createWrap:ClosureAtom
	{
		/// <summary>
		/// Hands env straight to the ClosureAtom base; this class keeps no state of its own.
		/// </summary>
		public com_ms_directX_Direct3dRM_createWrap(Environment env):base(env)
		{
		}
		/// <summary>
		/// exp is not consulted here; only args and the inherited env feed the match, and the
		/// Flowable from applyRules is returned unchanged.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchedEnv = null;

			// MUtils.mmpat matches args under the key m20434 and returns an environment;
			// applyRules depends on that environment holding m20434, since it reads the expression
			// to rewrite from that key.
			matchedEnv =  MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20434, args, env);
			// globals is threaded through to every nested call the rule bodies make.
			return applyRules(matchedEnv, globals);
		}

		/// <summary>
		/// Can be called apart from apply as long as env already binds m20434; the expression to
		/// rewrite is read from that key, not passed in.
		/// </summary>
		public Flowable applyRules(Environment env, Globals globals)
		{
			// The head of the value bound to m20434 is the single expression the three rules
			// inspect.
			Sexp sexp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20434).getHead();
			// Each condition below both assigns and tests result, so a branch body works with the
			// stream or frame produced by its own pattern.
			Flowable result;
			// Empty starting frame used to seed both the first and the second rule; each pattern
			// method builds its bindings on top of it.
			Frame frame = PairFrame.nil;
			// Rule one: functor m20470 whose first argument is an m20450 pair and which has
			// exactly 15 further arguments, 16 in all. A failed match is signalled by
			// KStream.theEmptyStream, so any other value counts as success.
			if ((result = firstRulePattern(sexp, frame, env, globals)) != KStream.theEmptyStream)
			{
				// Only the head of the match result is taken as the binding frame; if the stream
				// offers more than one frame, the later ones are not used. Adjoining makes the
				// bound values reachable by lookupVariable in the body below.
				env = env.adjoin((Frame)result.getHead());
				// Every function in rule one's result is fetched with lookupVariable and applied
				// to a list built by crossing items with Compound.consFunc down to Compound.nil.
				// The outer m20644 receives m20438 of the constant z127457, then m20472 of two
				// items: z120451 of (m20452 of the pair value m20446, constant m27458), and m20474
				// of a 15-item list. In that list m21980 and z121981 each go through m20452 and
				// are joined by m20644 with m20438 of m13128 and of m27242 respectively; the other
				// 13 values go through m20452 alone, in binding order.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20644).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20438).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxxx.z127457).cross(
                                Compound.consFunc, Compound.nil), null, globals).cross(
                            Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20472).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z120451).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20452).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20446).cross(
                                Compound.consFunc, Compound.nil), null, globals).cross(
                            Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxxx.m27458).cross(
                                Compound.consFunc, Compound.nil)), null, globals).cross(
                        Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20474).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20644).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20438).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxxx.m13128).cross(
                                Compound.consFunc, Compound.nil), null, globals).cross(
                            Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20452).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m21980).cross(
                                Compound.consFunc, Compound.nil), null, globals).cross(
                            Compound.consFunc, Compound.nil)), null, globals).cross(
                    Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20644).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20438).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxxx.m27242).cross(
                                Compound.consFunc, Compound.nil), null, globals).cross(
                            Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20452).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z121981).cross(
                                Compound.consFunc, Compound.nil), null, globals).cross(
                            Compound.consFunc, Compound.nil)), null, globals).cross(
                    Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20452).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m21982).cross(
                                Compound.consFunc, Compound.nil), null, globals).cross(
                    Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20452).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z121983).cross(
                                Compound.consFunc, Compound.nil), null, globals).cross(
                    Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20452).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m21984).cross(
                                Compound.consFunc, Compound.nil), null, globals).cross(
                    Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20452).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z121985).cross(
                                Compound.consFunc, Compound.nil), null, globals).cross(
                    Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20452).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m21986).cross(
                                Compound.consFunc, Compound.nil), null, globals).cross(
                    Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20452).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z123257).cross(
                                Compound.consFunc, Compound.nil), null, globals).cross(
                    Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20452).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m27448).cross(
                                Compound.consFunc, Compound.nil), null, globals).cross(
                    Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20452).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z127449).cross(
                                Compound.consFunc, Compound.nil), null, globals).cross(
                    Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20452).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m27450).cross(
                                Compound.consFunc, Compound.nil), null, globals).cross(
                    Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20452).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z127451).cross(
                                Compound.consFunc, Compound.nil), null, globals).cross(
                    Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20452).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m27452).cross(
                                Compound.consFunc, Compound.nil), null, globals).cross(
                    Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20452).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z127453).cross(
                                Compound.consFunc, Compound.nil), null, globals).cross(
                    Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20452).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m27454).cross(
                                Compound.consFunc, Compound.nil), null, globals).cross(
                    Compound.consFunc, Compound.nil))))))))))))))), null, globals).cross(
                        Compound.consFunc, Compound.nil)), null, globals).cross(
                Compound.consFunc, Compound.nil)), null, globals);
			}
			else if ((result = secondRulePattern(sexp, frame, env, globals)) != KStream.theEmptyStream)
			{
				// Rule two, tried only after rule one returned KStream.theEmptyStream: functor
				// z121015 with exactly 15 arguments and no pair in front. It binds the same 15
				// keys as rule one, so both bodies read their values the same way.
				env = env.adjoin((Frame)result.getHead());
				// Applies z125883 to five items: Globals.TRUE; m25884 of the no-argument results
				// of z125885 and m25886; the constant m27458; z125887 of a 15-item list; and
				// m20438 of the constant z127461. Each of the 15 items is z125941 of three values:
				// m25942's no-argument result, z125943 of MUtils.theexecuting on a one-element
				// Compound of m25944 and one bound value, and a third value that is m20438 of
				// m13128 for m21980, m20438 of m27242 for z121981, and z126231's no-argument
				// result for the other 13.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z125883).apply(((Sexp)Globals.TRUE).cross(
                            Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25884).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z125885).apply(Compound.nil, null, globals).cross(
                                Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25886).apply(Compound.nil, null, globals).cross(
                                Compound.consFunc, Compound.nil)), null, globals).cross(
                        Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxxx.m27458).cross(
                                Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z125887).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z125941).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25942).apply(Compound.nil, null, globals).cross(
                                Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z125943).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25944, 
                                Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m21980)).cross(
                                Compound.consFunc, Compound.nil), null, globals).cross(
                            Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20438).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxxx.m13128).cross(
                                Compound.consFunc, Compound.nil), null, globals).cross(
                            Compound.consFunc, Compound.nil))), null, globals).cross(
                        Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z125941).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25942).apply(Compound.nil, null, globals).cross(
                                Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z125943).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25944, 
                                Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z121981)).cross(
                                Compound.consFunc, Compound.nil), null, globals).cross(
                            Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20438).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxxx.m27242).cross(
                                Compound.consFunc, Compound.nil), null, globals).cross(
                            Compound.consFunc, Compound.nil))), null, globals).cross(
                        Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z125941).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25942).apply(Compound.nil, null, globals).cross(
                                Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z125943).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25944, 
                                Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m21982)).cross(
                                Compound.consFunc, Compound.nil), null, globals).cross(
                            Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z126231).apply(Compound.nil, null, globals).cross(
                                Compound.consFunc, Compound.nil))), null, globals).cross(
                        Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z125941).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25942).apply(Compound.nil, null, globals).cross(
                                Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z125943).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25944, 
                                Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z121983)).cross(
                                Compound.consFunc, Compound.nil), null, globals).cross(
                            Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z126231).apply(Compound.nil, null, globals).cross(
                                Compound.consFunc, Compound.nil))), null, globals).cross(
                        Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z125941).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25942).apply(Compound.nil, null, globals).cross(
                                Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z125943).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25944, 
                                Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m21984)).cross(
                                Compound.consFunc, Compound.nil), null, globals).cross(
                            Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z126231).apply(Compound.nil, null, globals).cross(
                                Compound.consFunc, Compound.nil))), null, globals).cross(
                        Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z125941).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25942).apply(Compound.nil, null, globals).cross(
                                Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z125943).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25944, 
                                Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z121985)).cross(
                                Compound.consFunc, Compound.nil), null, globals).cross(
                            Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z126231).apply(Compound.nil, null, globals).cross(
                                Compound.consFunc, Compound.nil))), null, globals).cross(
                        Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z125941).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25942).apply(Compound.nil, null, globals).cross(
                                Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z125943).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25944, 
                                Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m21986)).cross(
                                Compound.consFunc, Compound.nil), null, globals).cross(
                            Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z126231).apply(Compound.nil, null, globals).cross(
                                Compound.consFunc, Compound.nil))), null, globals).cross(
                        Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z125941).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25942).apply(Compound.nil, null, globals).cross(
                                Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z125943).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25944, 
                                Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z123257)).cross(
                                Compound.consFunc, Compound.nil), null, globals).cross(
                            Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z126231).apply(Compound.nil, null, globals).cross(
                                Compound.consFunc, Compound.nil))), null, globals).cross(
                        Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z125941).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25942).apply(Compound.nil, null, globals).cross(
                                Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z125943).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25944, 
                                Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m27448)).cross(
                                Compound.consFunc, Compound.nil), null, globals).cross(
                            Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z126231).apply(Compound.nil, null, globals).cross(
                                Compound.consFunc, Compound.nil))), null, globals).cross(
                        Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z125941).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25942).apply(Compound.nil, null, globals).cross(
                                Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z125943).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25944, 
                                Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z127449)).cross(
                                Compound.consFunc, Compound.nil), null, globals).cross(
                            Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z126231).apply(Compound.nil, null, globals).cross(
                                Compound.consFunc, Compound.nil))), null, globals).cross(
                        Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z125941).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25942).apply(Compound.nil, null, globals).cross(
                                Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z125943).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25944, 
                                Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m27450)).cross(
                                Compound.consFunc, Compound.nil), null, globals).cross(
                            Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z126231).apply(Compound.nil, null, globals).cross(
                                Compound.consFunc, Compound.nil))), null, globals).cross(
                        Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z125941).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25942).apply(Compound.nil, null, globals).cross(
                                Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z125943).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25944, 
                                Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z127451)).cross(
                                Compound.consFunc, Compound.nil), null, globals).cross(
                            Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z126231).apply(Compound.nil, null, globals).cross(
                                Compound.consFunc, Compound.nil))), null, globals).cross(
                        Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z125941).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25942).apply(Compound.nil, null, globals).cross(
                                Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z125943).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25944, 
                                Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m27452)).cross(
                                Compound.consFunc, Compound.nil), null, globals).cross(
                            Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z126231).apply(Compound.nil, null, globals).cross(
                                Compound.consFunc, Compound.nil))), null, globals).cross(
                        Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z125941).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25942).apply(Compound.nil, null, globals).cross(
                                Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z125943).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25944, 
                                Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z127453)).cross(
                                Compound.consFunc, Compound.nil), null, globals).cross(
                            Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z126231).apply(Compound.nil, null, globals).cross(
                                Compound.consFunc, Compound.nil))), null, globals).cross(
                        Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z125941).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25942).apply(Compound.nil, null, globals).cross(
                                Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z125943).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m25944, 
                                Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m27454)).cross(
                                Compound.consFunc, Compound.nil), null, globals).cross(
                            Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z126231).apply(Compound.nil, null, globals).cross(
                                Compound.consFunc, Compound.nil))), null, globals).cross(
                    Compound.consFunc, Compound.nil))))))))))))))), null, globals).cross(
                        Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20438).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxxx.z127461).cross(
                                Compound.consFunc, Compound.nil), null, globals).cross(
                            Compound.consFunc, Compound.nil))))), null, globals);
			}
			else if ((result = fallbackRulePattern(sexp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// Because fallbackRulePattern returns its frame argument, result here is
				// PairFrame.nil itself, and its head is adjoined the same way as in the two rules
				// above.
				env = env.adjoin((Frame)result.getHead());
				// The two last outcomes differ: Compound.nil when the fallback branch is taken,
				// Globals.FALSE when fallbackRulePattern also returns KStream.theEmptyStream.
				return Compound.nil;
			}
			else return Globals.FALSE;
		}

		/// <summary>
		/// Ignores expr, env and globals and returns the frame it was given, so the expression
		/// never affects it; whether applyRules takes the fallback branch depends only on that
		/// frame differing from KStream.theEmptyStream.
		/// </summary>
		public Flowable fallbackRulePattern(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

		/// <summary>
		/// Matching entry for rule two: only the head functor is checked here, while the argument
		/// count and the bindings are left to secondRuleArgsPattern.
		/// </summary>
		public Flowable secondRulePattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result from wfeFunctorCheckExpression with z121015 counts as a functor
			// match; that result is cast to Compound and its cdr, the arguments after the head,
			// goes on to secondRuleArgsPattern. A null result yields KStream.theEmptyStream.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z121015)) != null) return secondRuleArgsPattern(
                ((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds exactly 15 arguments by position; its body matches firstRuleBindings key for key,
		/// so a change to the key list or its order must be made in both to keep the two rule
		/// bodies reading the same values.
		/// </summary>
		public Flowable secondRuleArgsPattern(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The count must be exact: with 14 or 16 arguments nothing is bound and
			// KStream.theEmptyStream is returned, so the rule fails rather than binding a prefix.
			if (exp.Length() == 15)
			{
				// Each step binds the current car to the next key and then advances exp by cdr;
				// addBinding's result is reassigned to cframe, so the bindings accumulate in the
				// order m21980, z121981, m21982 and so on up to m27454.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m21980, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z121981, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m21982, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z121983, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m21984, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z121985, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m21986, (Flowable)exp.car));
				exp = exp.cdr;
				// The eighth argument goes to z123257 and the ninth to m27448; the key numbers
				// jump here, but only the position in this sequence decides which argument lands
				// under which key.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z123257, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m27448, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z127449, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m27450, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z127451, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m27452, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z127453, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m27454, (Flowable)exp.car));
				exp = exp.cdr;
				// The frame itself is returned as the success value; applyRules takes its head as
				// the frame to adjoin before evaluating rule two's body.
				return cframe;
			}
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matching entry for rule one: checks the functor m20470, then leaves the pair-plus-15
		/// argument shape to firstRuleArgsPattern.
		/// </summary>
		public Flowable firstRulePattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Same non-null functor test as in secondRulePattern but against m20470; on a match
			// the argument list is passed on with the caller's frame unchanged.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20470)) != null) return firstRuleArgsPattern(
                ((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Splits the argument list into its first element, which must satisfy pairPattern, and the
		/// rest, which firstRuleBindings must find to be exactly 15 long. The second step runs
		/// later, inside flatmap, by way of call.
		/// </summary>
		public Flowable firstRuleArgsPattern(Compound exp, Frame cframe, Environment env, Globals globals)
		{
		    // The object casts make this a reference comparison with Compound.nil, so an empty
		    // argument list fails at once instead of reaching exp.car.
		    if ((object)(exp) != (object)(Compound.nil))
		    {
		        // tt is KStream.theEmptyStream when the first argument is not an m20450 form of
		        // exactly two items, and otherwise the frame holding m20446 and z120447.
		        Flowable tt = pairPattern(exp.car, cframe, env, globals);
                // The continuation is built on this same instance, so it reaches firstRuleBindings
                // of this closure.
                com_ms_directX_Direct3dRM_createWrap _this = this;
                // Label 0 is the only case call handles; any other label would make call return
                // null.
                int label=0;
                // The order of state must match the casts in call: state[0] is the remaining
                // argument list, state[1] the environment and state[2] the globals. Reordering
                // here without changing call produces an invalid cast.
                object[] state = new object[] {exp.cdr, env, globals};

                // flatmap passes the frame from tt to call as arg, so firstRuleBindings adds its
                // 15 bindings on top of the pair's two; a full rule-one match therefore carries 17
                // bindings.
                return tt.flatmap(new GenericInternalFunction(_this, label, state));
		    }
		    else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Continuation step for rule one, reached through call with the frame from pairPattern as
		/// cframe; it binds the remaining arguments under the same 15 keys and order as
		/// secondRuleArgsPattern.
		/// </summary>
		public Flowable firstRuleBindings(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Here exp is the argument list without the pair, so a rule-one expression needs 16
			// arguments in all; with 15 in all this test sees 14 and fails.
			if (exp.Length() == 15)
			{
				// Binding by position as in secondRuleArgsPattern: car to key, then cdr, so the
				// first argument after the pair becomes m21980 and the last becomes m27454.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m21980, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z121981, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m21982, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z121983, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m21984, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z121985, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m21986, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z123257, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m27448, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z127449, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m27450, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z127451, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m27452, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z127453, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m27454, (Flowable)exp.car));
				exp = exp.cdr;
				// This frame is the result call returns for the pair frame it was given;
				// applyRules later adjoins the head of the stream that flatmap produces.
				return cframe;
			}
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches rule one's first argument: it must be headed by m20450, and pairArgsPattern then
		/// binds its two arguments.
		/// </summary>
		public Flowable pairPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Any expression that fails the m20450 functor test makes rule one fail before the
			// remaining 15 arguments are examined.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20450)) != null) return pairArgsPattern(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds a two-element argument list: the first element to m20446, the second to z120447;
		/// rule one's body reads m20446.
		/// </summary>
		public Flowable pairArgsPattern(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An m20450 form with one or three arguments fails here and yields
			// KStream.theEmptyStream, so rule one fails with it.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.m20446, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq.xxxx.z120447, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
        /// <summary>
        /// Continuation dispatcher: it receives the label and state stored in firstRuleArgsPattern,
        /// plus the frame delivered by flatmap as arg.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            // Only label 0 is defined; for any other label result stays null and null is returned.
            switch (label)
            {
                case 0:
                    // Unpacks state in the order firstRuleArgsPattern packed it and casts arg to
                    // Frame; the outcome of firstRuleBindings, a frame or KStream.theEmptyStream,
                    // becomes the result for that frame.
                    result = firstRuleBindings((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            return result;
        }
    }
}
