/*
 * Builds and tests argument lists for a Lisp-style evaluator inside a ClosureAtom: each expression
 * method looks up a function stored under m77880 in the environment and applies it to a
 * two-element list. Four filter methods share one pattern. Each takes a match frame, evaluates one
 * of those expressions in the environment extended by that frame, and turns the outcome into an
 * empty stream, the unchanged frame, or a flat-mapped stream. Each binder method pairs with one
 * expression by adding to a frame the very name that expression reads.
 */
namespace Zenletia.JLCA.Maps {
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;

/// <summary>
/// objectPath: com.ms.dxmedia/StaticsBase/bSpline
/// name: bSpline
/// </summary>
        public partial class com_ms_dxmedia_StaticsBase_bSpline : ClosureAtom {
			/// <summary>
			/// Applies the function under m77880 to the list (value of m77906, result of applying
			/// z177889 to the one-element list (m67160)). Each cross with consFunc conses onto its
			/// right-hand list, so nil ends both lists.
			/// </summary>
			public Flowable z177999(Environment env, Globals globals) => env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77906).cross((InternalFunction) Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177889).apply(((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m67160).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
			/// <summary>
			/// Binds m77906, the name z177999 reads, to the given expression.
			/// </summary>
			public Flowable m78000(Sexp exp, Frame cframe, Environment env, Globals globals) {
				//LOGDEBUG: ClosureDeclaration code pattern: evaluate applications:(cframe*)
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77906, (Flowable)exp));
				// Returns the frame that addBinding produced, not the frame passed in, so the new
				// binding is visible to the caller.
				return cframe;
			}
			/// <summary>
			/// Keeps or drops one match frame by the outcome of z177995. For example, a single
			/// non-FALSE value returns matchresult itself, a single FALSE returns the empty stream,
			/// and a stream of several values is flat-mapped with selector 32.
			/// </summary>
			public Flowable m77998(Flowable matchresult, Environment env, Globals globals) {
				// An empty match means there is no frame to adjoin, so the method returns before
				// the Frame cast below.
				if((matchresult == KStream.theEmptyStream))
					return KStream.theEmptyStream;
				else {
					// z177995 applies m77880 to (z177901, m77888 applied to (z177889 applied to
					// (m67160), m392)), evaluated with the match frame's bindings adjoined to env.
					Flowable partialresult = null;
					//Logic termination replacement. x177994. LOGDEBUG: of procedure nested in ClosureDeclaration
					partialresult =z177995(env.adjoin((Frame)matchresult), globals);
					// An empty test result rejects the match.
					if((partialresult == KStream.theEmptyStream))
						partialresult = KStream.theEmptyStream;
					else if(partialresult.isSingletonStream()) {
						// A singleton is compared as a value against Globals.FALSE, so any single
						// value other than FALSE, including nil, passes the original frame through
						// unchanged.
						if((partialresult!=Globals.FALSE))
							partialresult = matchresult;
						else
							partialresult = KStream.theEmptyStream;
					}
					else
						partialresult = partialresult.flatmap(new GenericInternalFunction(this, 32, new object[]{matchresult}));
					// The flat-map case hands each value to the function built from this object,
					// selector 32 and the captured matchresult, so the original frame stays
					// reachable for every element.
					return partialresult;
				}
			}
			//End termination replacement. x177994.
			public Flowable z177995(Environment env, Globals globals) => env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177901).cross((InternalFunction) Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77888).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177889).apply(((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m67160).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m392).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
			/// <summary>
			/// Binds z177901, the name z177995 reads, to the given expression.
			/// </summary>
			public Flowable m77996(Sexp exp, Frame cframe, Environment env, Globals globals) {
				//LOGDEBUG: ClosureDeclaration code pattern: evaluate applications:(cframe*)
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177901, (Flowable)exp));
				// Returns the extended frame, not the one passed in.
				return cframe;
			}
			/// <summary>
			/// Same filter as m77998, but it tests m77990 and uses selector 31 for multi-valued
			/// results.
			/// </summary>
			public Flowable z177993(Flowable matchresult, Environment env, Globals globals) {
				if((matchresult == KStream.theEmptyStream))
					return KStream.theEmptyStream;
				else {
					// m77990 differs from z177995 in two places: it reads z177895 and passes
					// m71306 to z177889 in place of m67160, still pairing that result with m392.
					Flowable partialresult = null;
					//Logic termination replacement. x177988. LOGDEBUG: of procedure nested in ClosureDeclaration
					partialresult =m77990(env.adjoin((Frame)matchresult), globals);
					// An empty result drops this match frame.
					if((partialresult == KStream.theEmptyStream))
						partialresult = KStream.theEmptyStream;
					else if(partialresult.isSingletonStream()) {
						// A single FALSE rejects the frame; any other single value keeps
						// matchresult.
						if((partialresult!=Globals.FALSE))
							partialresult = matchresult;
						else
							partialresult = KStream.theEmptyStream;
					}
					else
						partialresult = partialresult.flatmap(new GenericInternalFunction(this, 31, new object[]{matchresult}));
					// The value returned is the empty stream, matchresult, or the stream
					// flat-mapped with selector 31.
					return partialresult;
				}
			}
			//End termination replacement. x177988.
			public Flowable m77990(Environment env, Globals globals) => env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177895).cross((InternalFunction) Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77888).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177889).apply(((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m71306).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m392).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
			/// <summary>
			/// Binds z177895, the name m77990 reads.
			/// </summary>
			public Flowable z177991(Sexp exp, Frame cframe, Environment env, Globals globals) {
				//LOGDEBUG: ClosureDeclaration code pattern: evaluate applications:(cframe*)
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177895, (Flowable)exp));
				return cframe;
			}
			/// <summary>
			/// Same filter again, now over z177985 with selector 30.
			/// </summary>
			public Flowable m77988(Flowable matchresult, Environment env, Globals globals) {
				if((matchresult == KStream.theEmptyStream))
					return KStream.theEmptyStream;
				else {
					// z177985 has the same shape as z177995 but reads z177887 where z177995 reads
					// z177901.
					Flowable partialresult = null;
					//Logic termination replacement. x177986. LOGDEBUG: of procedure nested in ClosureDeclaration
					partialresult =z177985(env.adjoin((Frame)matchresult), globals);
					// An empty result gives no match.
					if((partialresult == KStream.theEmptyStream))
						partialresult = KStream.theEmptyStream;
					else if(partialresult.isSingletonStream()) {
						// FALSE as the single result is the only singleton that rejects.
						if((partialresult!=Globals.FALSE))
							partialresult = matchresult;
						else
							partialresult = KStream.theEmptyStream;
					}
					else
						partialresult = partialresult.flatmap(new GenericInternalFunction(this, 30, new object[]{matchresult}));
					// The multi-valued case is flat-mapped with selector 30 and the captured
					// frame.
					return partialresult;
				}
			}
			//End termination replacement. x177986.
			public Flowable z177985(Environment env, Globals globals) => env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177887).cross((InternalFunction) Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77888).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177889).apply(((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m67160).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m392).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
			/// <summary>
			/// Binds z177887, the name z177985 reads.
			/// </summary>
			public Flowable m77986(Sexp exp, Frame cframe, Environment env, Globals globals) {
				//LOGDEBUG: ClosureDeclaration code pattern: evaluate applications:(cframe*)
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177887, (Flowable)exp));
				return cframe;
			}
			/// <summary>
			/// Same filter over m77980, with selector 29 for multi-valued results.
			/// </summary>
			public Flowable z177983(Flowable matchresult, Environment env, Globals globals) {
				if((matchresult == KStream.theEmptyStream))
					return KStream.theEmptyStream;
				else {
					// m77980 is the simplest test: it applies m77880 to (z177879, result of
					// applying z177881 to the empty list).
					Flowable partialresult = null;
					//Logic termination replacement. x177978. LOGDEBUG: of procedure nested in ClosureDeclaration
					partialresult =m77980(env.adjoin((Frame)matchresult), globals);
					if((partialresult == KStream.theEmptyStream))
						partialresult = KStream.theEmptyStream;
					else if(partialresult.isSingletonStream()) {
						// A single non-FALSE value keeps matchresult; FALSE gives the empty
						// stream.
						if((partialresult!=Globals.FALSE))
							partialresult = matchresult;
						else
							partialresult = KStream.theEmptyStream;
					}
					else
						partialresult = partialresult.flatmap(new GenericInternalFunction(this, 29, new object[]{matchresult}));
					// The result is the empty stream, matchresult, or the stream flat-mapped with
					// selector 29.
					return partialresult;
				}
			}
			//End termination replacement. x177978.
			public Flowable m77980(Environment env, Globals globals) => env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177879).cross((InternalFunction) Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177881).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
			/// <summary>
			/// Binds z177879, the name m77980 reads, to the given expression.
			/// </summary>
			public Flowable z177981(Sexp exp, Frame cframe, Environment env, Globals globals) {
				//LOGDEBUG: ClosureDeclaration code pattern: evaluate applications:(cframe*)
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177879, (Flowable)exp));
				// Hands back the frame returned by addBinding.
				return cframe;
			}
		}
}
