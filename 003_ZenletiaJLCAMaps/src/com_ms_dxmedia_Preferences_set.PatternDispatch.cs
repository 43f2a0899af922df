/*
 * Picks a result for one value by trying nine matchers in a fixed order against the first element
 * of a variable read from the environment. The first matcher whose result stream is not the empty
 * stream supplies a frame of bindings. That frame is adjoined to the environment, and a nested
 * chain of apply calls is then built from functions and values looked up there. Matchers one,
 * three, five and seven lead to one expression shape, and matchers two, four, six and eight lead
 * to a second shape. The ninth matcher yields Compound.nil, and when no matcher succeeds the
 * method returns Globals.FALSE. Because the branches are nested if/else blocks, an earlier matcher
 * shadows any later one that would also accept the same subject.
 */
namespace Zenletia.JLCA.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.JLCA.Maps;
	using Zenletia.Kablok.Runtime.evaluator;
	

public partial class com_ms_dxmedia_Preferences_set : ClosureAtom
{
	/// <summary>
	/// Returns the Flowable built for the first pattern that matches. Inside a successful branch
	/// the local env is replaced by the adjoined environment, so every lookupVariable in that
	/// branch's result expression resolves against the matcher's bindings as well as the incoming
	/// ones.
	/// </summary>
	public Flowable m70774(Environment env, Globals globals) 
	{
		// Only the head of the value bound under z166705 becomes the subject handed to the
		// matchers; the rest of that value is not passed as subject. The name is resolved again on
		// every call, so rebinding it in env changes what is dispatched on.
		Sexp subject = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();
		Flowable match1;
		// Each matcher is given this same starting frame. Frame is never reassigned, and env only
		// changes inside a branch that returns. So no matcher receives bindings produced by an
		// earlier attempt, whether that attempt failed or not.
		Frame frame = PairFrame.nil;
		// A matcher reports failure by returning KStream.theEmptyStream, and the test is against
		// that one instance. On success only getHead, the first frame of the stream, is used, and
		// any further alternatives in the stream are dropped.
		if((match1 = z170789(subject, frame, env, globals))!=KStream.theEmptyStream){
			// Adjoining the frame makes the variables bound by the pattern visible to the lookups
			// below. The head is cast to Frame, so a matcher that yields some other head type
			// throws InvalidCastException here instead of falling through to the next pattern.
			env = env.adjoin(((Frame)match1.getHead()));
			// Reads as m66766 applied to a two-item list. The first item is z166731 applied to
			// [z166795 of [z166775], m70790]. The second is m66768 applied to [z166795 of
			// [m67124], z167943 of [m66732 of [m4976], z166795 of [z167125]]]. Each list is
			// chained with cross and Compound.consFunc and ended by Compound.nil. Names under xxxx
			// are looked up in env, while xxxxx.m70790 and xxxxx.m4976 are used as they are.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross( Compound.consFunc, Compound.nil), null, globals).cross( Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m70790.cross( Compound.consFunc, Compound.nil)), null, globals).cross( Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross( Compound.consFunc, Compound.nil), null, globals).cross( Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167943).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m4976.cross( Compound.consFunc, Compound.nil), null, globals).cross( Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross( Compound.consFunc, Compound.nil), null, globals).cross( Compound.consFunc, Compound.nil)), null, globals).cross( Compound.consFunc, Compound.nil)), null, globals).cross( Compound.consFunc, Compound.nil)), null, globals);
		}else{
			Flowable match2;
			// Reached only after the first matcher fails. The same subject, frame and env are
			// passed because none of them has changed.
			if((match2 = z170801(subject, frame, env, globals))!=KStream.theEmptyStream){
				env = env.adjoin(((Frame)match2.getHead()));
				// Reads as m66798 applied to five items: Globals.TRUE; z166799 of [m66800 called
				// with the empty list]; xxxxx.m70790; m66802 of two m66842 results; and m66732 of
				// [m7352]. Each m66842 call takes three items: z166843 called with no arguments,
				// m66844 of MUtils.theexecuting over a one-element Compound holding z166845 plus a
				// looked-up value, and m66732 of a constant. The first m66842 call pairs m67124
				// with m2582, and the second pairs z167125 with m4976.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66798).apply(Globals.TRUE.cross( Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166799).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66800).apply(Compound.nil, null, globals).cross( Compound.consFunc, Compound.nil), null, globals).cross( Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m70790.cross( Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66802).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66842).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166843).apply(Compound.nil, null, globals).cross( Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66844).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166845, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124)).cross( Compound.consFunc, Compound.nil), null, globals).cross( Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m2582.cross( Compound.consFunc, Compound.nil), null, globals).cross( Compound.consFunc, Compound.nil))), null, globals).cross( Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66842).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166843).apply(Compound.nil, null, globals).cross( Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66844).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166845, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125)).cross( Compound.consFunc, Compound.nil), null, globals).cross( Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m4976.cross( Compound.consFunc, Compound.nil), null, globals).cross( Compound.consFunc, Compound.nil))), null, globals).cross( Compound.consFunc, Compound.nil)), null, globals).cross( Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m7352.cross( Compound.consFunc, Compound.nil), null, globals).cross( Compound.consFunc, Compound.nil))))), null, globals);
			}else{
				Flowable match3;
				// Third matcher. Its branch body repeats the first branch exactly, so any edit to
				// that expression shape has to be made in the first, third, fifth and seventh
				// branches alike.
				if((match3 = z170815(subject, frame, env, globals))!=KStream.theEmptyStream){
					env = env.adjoin(((Frame)match3.getHead()));
					// Same expression as the first branch, but it is evaluated against env
					// extended by this matcher's frame rather than the first matcher's, so
					// looked-up names such as m67124 and z167125 take whatever values this
					// environment gives them.
					return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross( Compound.consFunc, Compound.nil), null, globals).cross( Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m70790.cross( Compound.consFunc, Compound.nil)), null, globals).cross( Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross( Compound.consFunc, Compound.nil), null, globals).cross( Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167943).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m4976.cross( Compound.consFunc, Compound.nil), null, globals).cross( Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross( Compound.consFunc, Compound.nil), null, globals).cross( Compound.consFunc, Compound.nil)), null, globals).cross( Compound.consFunc, Compound.nil)), null, globals).cross( Compound.consFunc, Compound.nil)), null, globals);
				}else{
					Flowable match4;
					// Fourth matcher, tried only after three failures. A subject accepted by both
					// this pattern and an earlier one takes the earlier branch.
					if((match4 = m70826(subject, frame, env, globals))!=KStream.theEmptyStream){
						env = env.adjoin(((Frame)match4.getHead()));
						// Second expression shape again, copied from the second branch. In all
						// four branches of this shape Globals.TRUE is the first item handed to
						// m66798, and m70790 is the third.
						return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66798).apply(Globals.TRUE.cross( Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166799).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66800).apply(Compound.nil, null, globals).cross( Compound.consFunc, Compound.nil), null, globals).cross( Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m70790.cross( Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66802).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66842).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166843).apply(Compound.nil, null, globals).cross( Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66844).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166845, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124)).cross( Compound.consFunc, Compound.nil), null, globals).cross( Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m2582.cross( Compound.consFunc, Compound.nil), null, globals).cross( Compound.consFunc, Compound.nil))), null, globals).cross( Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66842).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166843).apply(Compound.nil, null, globals).cross( Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66844).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166845, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125)).cross( Compound.consFunc, Compound.nil), null, globals).cross( Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m4976.cross( Compound.consFunc, Compound.nil), null, globals).cross( Compound.consFunc, Compound.nil))), null, globals).cross( Compound.consFunc, Compound.nil)), null, globals).cross( Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m7352.cross( Compound.consFunc, Compound.nil), null, globals).cross( Compound.consFunc, Compound.nil))))), null, globals);
					}else{
						Flowable match5;
						// Fifth matcher. Frame is still PairFrame.nil at this point, and env is
						// still the caller's environment.
						if((match5 = z170841(subject, frame, env, globals))!=KStream.theEmptyStream){
							env = env.adjoin(((Frame)match5.getHead()));
							// First expression shape, identical in text to the first and third
							// branches. Only the frame adjoined just above distinguishes its
							// evaluation.
							return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross( Compound.consFunc, Compound.nil), null, globals).cross( Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m70790.cross( Compound.consFunc, Compound.nil)), null, globals).cross( Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross( Compound.consFunc, Compound.nil), null, globals).cross( Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167943).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m4976.cross( Compound.consFunc, Compound.nil), null, globals).cross( Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross( Compound.consFunc, Compound.nil), null, globals).cross( Compound.consFunc, Compound.nil)), null, globals).cross( Compound.consFunc, Compound.nil)), null, globals).cross( Compound.consFunc, Compound.nil)), null, globals);
						}else{
							Flowable match6;
							// Sixth matcher. Like the others, it gets the original env rather than
							// an environment extended by a failed attempt.
							if((match6 = m70852(subject, frame, env, globals))!=KStream.theEmptyStream){
								env = env.adjoin(((Frame)match6.getHead()));
								// Second expression shape, evaluated with this matcher's bindings.
								// The nested m66802 call again builds both m66842 results before
								// m66798 receives its five items.
								return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66798).apply(Globals.TRUE.cross( Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166799).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66800).apply(Compound.nil, null, globals).cross( Compound.consFunc, Compound.nil), null, globals).cross( Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m70790.cross( Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66802).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66842).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166843).apply(Compound.nil, null, globals).cross( Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66844).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166845, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124)).cross( Compound.consFunc, Compound.nil), null, globals).cross( Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m2582.cross( Compound.consFunc, Compound.nil), null, globals).cross( Compound.consFunc, Compound.nil))), null, globals).cross( Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66842).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166843).apply(Compound.nil, null, globals).cross( Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66844).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166845, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125)).cross( Compound.consFunc, Compound.nil), null, globals).cross( Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m4976.cross( Compound.consFunc, Compound.nil), null, globals).cross( Compound.consFunc, Compound.nil))), null, globals).cross( Compound.consFunc, Compound.nil)), null, globals).cross( Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m7352.cross( Compound.consFunc, Compound.nil), null, globals).cross( Compound.consFunc, Compound.nil))))), null, globals);
							}else{
								Flowable match7;
								// Seventh matcher. Reordering these calls changes which result a
								// subject receives whenever two patterns overlap.
								if((match7 = m70866(subject, frame, env, globals))!=KStream.theEmptyStream){
									env = env.adjoin(((Frame)match7.getHead()));
									// First expression shape for the seventh pattern, with the
									// same nesting as the first branch: m66766 over the z166731
									// and m66768 results.
									return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross( Compound.consFunc, Compound.nil), null, globals).cross( Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m70790.cross( Compound.consFunc, Compound.nil)), null, globals).cross( Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross( Compound.consFunc, Compound.nil), null, globals).cross( Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167943).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m4976.cross( Compound.consFunc, Compound.nil), null, globals).cross( Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross( Compound.consFunc, Compound.nil), null, globals).cross( Compound.consFunc, Compound.nil)), null, globals).cross( Compound.consFunc, Compound.nil)), null, globals).cross( Compound.consFunc, Compound.nil)), null, globals);
								}else{
									Flowable match8;
									// Eighth matcher, the last one that leads to a computed
									// expression.
									if((match8 = z170877(subject, frame, env, globals))!=KStream.theEmptyStream){
										env = env.adjoin(((Frame)match8.getHead()));
										// Second expression shape, the final copy. A subject
										// reaching this branch has been rejected by all seven
										// earlier matchers.
										return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66798).apply(Globals.TRUE.cross( Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166799).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66800).apply(Compound.nil, null, globals).cross( Compound.consFunc, Compound.nil), null, globals).cross( Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m70790.cross( Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66802).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66842).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166843).apply(Compound.nil, null, globals).cross( Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66844).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166845, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124)).cross( Compound.consFunc, Compound.nil), null, globals).cross( Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m2582.cross( Compound.consFunc, Compound.nil), null, globals).cross( Compound.consFunc, Compound.nil))), null, globals).cross( Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66842).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166843).apply(Compound.nil, null, globals).cross( Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66844).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166845, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125)).cross( Compound.consFunc, Compound.nil), null, globals).cross( Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m4976.cross( Compound.consFunc, Compound.nil), null, globals).cross( Compound.consFunc, Compound.nil))), null, globals).cross( Compound.consFunc, Compound.nil)), null, globals).cross( Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m7352.cross( Compound.consFunc, Compound.nil), null, globals).cross( Compound.consFunc, Compound.nil))))), null, globals);
									}else{
										Flowable match9;
										// The ninth matcher is handed PairFrame.nil directly
										// instead of frame. Both hold the same value here, since
										// frame is never reassigned.
										if((match9 = m70878(subject, PairFrame.nil, env, globals))!=KStream.theEmptyStream){
											env = env.adjoin(((Frame)match9.getHead()));
											// A match on the ninth pattern yields Compound.nil
											// rather than a built expression, so the caller can
											// tell it apart from the Globals.FALSE returned when
											// nothing matches.
											return Compound.nil;
										}else{
			    // Reached when all nine matchers return the empty stream. An unmatched subject
			    // produces Globals.FALSE, not an exception.
			    return Globals.FALSE;
			}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}
}
