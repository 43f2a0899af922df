/*
 * Implements pattern-match steps that bind one variable each and then keep or drop a match
 * according to a test evaluated in the matched environment. Five binder methods each add one
 * binding of exp to the given frame and return the extended frame. Four filter methods cast their
 * match result to a Frame, adjoin it to env and call a paired test: z177939 calls m77936, m77934
 * calls z177931, z177929 calls m77926, and m77924 calls z177921. Each test calls the function
 * bound to m77880 on a list that starts with the variable its partner binder sets, so that binding
 * has to be in place before the filter runs. A filter returns the match itself for a single
 * non-FALSE result and the empty stream for FALSE or an empty input or result; a result with
 * several values is handed to a coded delayed call on this object.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;


namespace Zenletia.JLCA.Maps
{
	public partial class com_ms_dxmedia_StaticsBase_bSpline : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Calls the m77880 function on a two-item list: the current value of m77906, which z177941
		/// binds, and the result of calling the z177889 function on the one-item list holding
		/// m67160. Each list is built by cross with Compound.consFunc onto Compound.nil, innermost
		/// first. Unlike the other test methods in this class, it has no m77888 call and no m392
		/// item. Every name is resolved through env, so m77906 must be bound there or in an
		/// enclosing scope.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77940(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77906).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177889).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m67160).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals); }
		/// <summary>
		/// Binds m77906 to exp in cframe and returns the frame that addBinding gives back.
		/// Reassigning the cframe parameter changes only the local reference, so callers must use
		/// the return value. The cast of exp to Flowable throws InvalidCastException if the runtime
		/// Sexp does not also implement Flowable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177941(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77906, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)  exp)); return cframe;
		}
		/// <summary>
		/// Filters one match for the test m77936, which reads z177901 as bound by z177937. An empty
		/// matchresult is detected by reference against KStream.theEmptyStream and returns at once,
		/// without evaluating the test. Otherwise the frame is adjoined to env and the test runs. A
		/// single result rejects the match only if it is the Globals.FALSE instance itself; any
		/// other single object keeps it, and the method returns matchresult unchanged rather than
		/// the test value. A result with several values is flatmapped through a
		/// GenericInternalFunction that calls back into this object with code 13, with matchresult
		/// as its only captured argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177939(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ if (((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else { Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null; result = m77936(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) matchresult), globals); if (((object)result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))  	result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else { if (result.isSingletonStream()) { if (((object)result != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = matchresult; else result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }else 			result = result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, (int) 13, (System.Object[])new System.Object[] {(object)matchresult})); } return result; } }
		/// <summary>
		/// Test for z177939. It calls the m77880 function on the list (z177901, a), where a is the
		/// m77888 function applied to (b, m392), and b is the z177889 function applied to (m67160).
		/// Evaluation runs inside out: z177889 runs first, its result is consed in front of m392,
		/// that list goes to m77888, and its result is consed after z177901 for the outer call. All
		/// lookups use env, which the caller has already extended with the match frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77936(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177901).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77888).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177889).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m67160).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m392).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals); }
		/// <summary>
		/// Binds z177901, the first argument m77936 passes to the m77880 function, to exp. It
		/// returns the frame from addBinding, which is what z177939 later receives as matchresult
		/// and adjoins.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177937(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177901, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)  exp)); return cframe;
		}
		/// <summary>
		/// Same keep-or-drop logic as z177939, but the test is z177931, which needs z177895 from
		/// m77932's frame. For example, a single non-FALSE result returns the incoming frame
		/// itself, while a single Globals.FALSE returns KStream.theEmptyStream and drops the match.
		/// A result with several values is flatmapped with callback code 12. That code is the only
		/// thing that tells this callback apart from those of the other filters here, which pass
		/// 13, 11 and 10.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77934(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ if (((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else { Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null; result = z177931(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) matchresult), globals); if (((object)result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))  	result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else { if (result.isSingletonStream()) { if (((object)result != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = matchresult; else result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }else 			result = result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, (int) 12, (System.Object[])new System.Object[] {(object)matchresult})); } return result; } }
		/// <summary>
		/// Test for m77934. It has the same shape as m77936, but the first item of the outer list
		/// is z177895 instead of z177901. The second item is again the m77888 function applied to
		/// the z177889 result of (m67160) followed by m392. If any lookup yields a stream with
		/// several values, the cross calls pass that through to apply, and the filter's flatmap
		/// branch then handles it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177931(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177895).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77888).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177889).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m67160).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m392).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals); }
		/// <summary>
		/// Binds z177895 to exp. This is the value z177931 reads when m77934 tests this frame. Only
		/// the returned frame carries the new binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77932(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177895, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)  exp)); return cframe;
		}
		/// <summary>
		/// Filter paired with the test m77926 and the binder z177927. Its control flow matches the
		/// other filters: an empty stream in or out gives an empty stream, a single value is
		/// compared by reference with Globals.FALSE, and anything else goes through flatmap with
		/// callback code 11 and the match captured. Because the test runs in
		/// env.adjoin(matchresult), z177887 must be bound in that frame or in env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177929(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ if (((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else { Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null; result = m77926(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) matchresult), globals); if (((object)result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))  	result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else { if (result.isSingletonStream()) { if (((object)result != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = matchresult; else result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }else 			result = result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, (int) 11, (System.Object[])new System.Object[] {(object)matchresult})); } return result; } }
		/// <summary>
		/// Test for z177929. It calls the m77880 function on (z177887, r), where r is the m77888
		/// function applied to (z177889 applied to (m67160), m392). Only the first item differs
		/// from m77936 and z177931, so a change to the shared inner expression has to be made in
		/// all three methods to keep them consistent.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77926(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177887).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77888).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177889).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m67160).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m392).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals); }
		/// <summary>
		/// Binds z177887 to exp and returns the extended frame. That frame is what z177929 adjoins
		/// before running m77926.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177927(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177887, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)  exp)); return cframe;
		}
		/// <summary>
		/// Filter paired with the test z177921 and the binder m77922. An empty matchresult
		/// short-circuits before the test runs. A single result other than Globals.FALSE keeps
		/// matchresult unchanged, and a single FALSE yields theEmptyStream. A result with several
		/// values is flatmapped with callback code 10 and matchresult as its captured argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77924(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ if (((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else { Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null; result = z177921(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) matchresult), globals); if (((object)result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))  	result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else { if (result.isSingletonStream()) { if (((object)result != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) result = matchresult; else result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }else 			result = result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, (int) 10, (System.Object[])new System.Object[] {(object)matchresult})); } return result; } }
		/// <summary>
		/// Test for m77924. It calls the m77880 function on the two-item list (z177879, v), where v
		/// is the z177881 function called with Compound.nil as its argument list, which means it
		/// receives no arguments. Unlike the other tests, it uses neither m67160, m77888 nor m392.
		/// z177879 comes from the frame built by m77922.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177921(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177879).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177881).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals); }
		/// <summary>
		/// Binds z177879 to exp for the z177921 test that runs under m77924. As with the other
		/// binders, the cast of exp to Flowable fails at runtime if the Sexp is not a Flowable, and
		/// the returned frame must be the one passed on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77922(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177879, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)  exp)); return cframe; }
	}
}
