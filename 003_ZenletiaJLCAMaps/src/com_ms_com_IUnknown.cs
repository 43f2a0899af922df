/*
 * Rewrites an argument list through a chain of pattern matchers that return streams of binding
 * frames, where KStream.theEmptyStream means no match. apply binds the arguments against pattern
 * m13096 in a new environment. z117069 and m17072 then each fetch a bound value, try their
 * matchers in order, adjoin the first frame of the first non-empty result and evaluate that
 * branch. The list matcher in m17084 tests the list head against two constants, lazily
 * interleaved, and binds the tail as a segment. call resumes those deferred steps by label, and
 * Globals.FALSE comes back when every matcher in a chain fails.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.JLCA.Maps
{

    public class com_ms_com_IUnknown: ClosureAtom
    {

		/// <summary>
		/// The environment goes to ClosureAtom, and apply reads it back as env when it binds the
		/// arguments.
		/// </summary>
		public com_ms_com_IUnknown(Environment env): base(env){}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Environment nenv;
			// The result of matching args against m13096 becomes the environment for every later
			// lookup, so z117069 must be given nenv, not the closure's env.
			nenv = (MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096, args, env));
			return z117069 (nenv, globals);;
		}


		/// <summary>
		/// The first matcher, m17070, returns the frame it is given, so this branch goes on to
		/// m17072 whenever PairFrame.nil is not the empty stream; the Compound.nil and
		/// Globals.FALSE branches are reached only otherwise.
		/// </summary>
		public Flowable z117069 (Environment env, Globals globals) {
		Sexp expr = (env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096)).getHead ();
		Flowable res;
		Frame cframe = PairFrame.nil;

		if ((res = m17070(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
			// Only the head frame of the match stream is adjoined, so any further matches in that
			// stream are ignored.
			env = env.adjoin((Frame)res.getHead());
			return m17072(env, globals);
		} else
		if ((res = z117089(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame)res.getHead());
			return Compound.nil;
		} else
		return Globals.FALSE;		}


		public Flowable z117089 (Sexp expr,  Frame cframe, Environment env, Globals globals) {
			return cframe;
		}


		public Flowable m17072 (Environment env, Globals globals) {
		// Matches the value bound to z117073 first as a list whose head is one of two constants,
		// and otherwise with a catch-all; both branches build the same call shape from different
		// constants.
		Sexp expr = (env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z117073)).getHead ();
		Flowable res;
		Frame cframe = PairFrame.nil;

		if ((res = m17084(expr, cframe, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame)res.getHead());
			// Looks up m13100 and applies it to a list built from z117085 by cross with
			// Compound.consFunc onto Compound.nil; the result, followed by m17086, forms the
			// argument list passed to the function bound to m13164.
			return ((env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164)).apply(((env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100)).apply(((Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z117085)).cross(Compound.consFunc, Compound.nil), null, globals)).cross(Compound.consFunc, ((Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m17086)).cross(Compound.consFunc, Compound.nil)), null, globals));
		} else
		if ((res = z117087(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame)res.getHead());
			return ((env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164)).apply(((env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100)).apply(((Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z12121)).cross(Compound.consFunc, Compound.nil), null, globals)).cross(Compound.consFunc, ((Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m17088)).cross(Compound.consFunc, Compound.nil)), null, globals));
		} else
		return Globals.FALSE;		}


		public Flowable z117087 (Sexp expr,  Frame cframe, Environment env, Globals globals) {
			return cframe;
		}


		public Flowable m17084 (Sexp exp,  Frame cframe, Environment env, Globals globals) {
			// An expression that WfeHelper.wfeCheckExpression rejects with null yields the empty
			// stream rather than an exception, and an accepted one is treated as a Compound.
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			return z117083 ((Compound)exp, cframe, env, globals);else
			return KStream.theEmptyStream;		}


		public Flowable z117083 (Compound exp,  Frame cframe, Environment env, Globals globals) {
			// An empty list cannot match. For a list like (h t1 t2), the head h is matched first,
			// and every frame it yields is passed through flatmap to call label 1 with the tail
			// (t1 t2).
			if ((object)exp != Compound.nil)
			return (z117077(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));else
			return KStream.theEmptyStream;		}


		public Flowable m17074 (Compound exp,  Frame cframe, Environment env, Globals globals) {
			return (z117081(exp, exp, cframe, env, globals));		}


		public Flowable z117081 (Compound exp,  Compound iseg,  Frame cframe, Environment env, Globals globals) {
			// The whole remaining tail is bound under m17082 as one SegmentAtom ending at
			// Compound.nil, so this step always succeeds, even for an empty tail.
			return (cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m17082, new SegmentAtom(exp, Compound.nil))));
		}


		public Flowable z117077 (Sexp exp,  Frame cframe, Environment env, Globals globals) {
			Frame exp2 = cframe;
			Flowable exp3 = null;
			exp3 = z117079(exp, cframe, env, globals);
			// The z117075 test runs at once, while the m17076 test is wrapped in a GenericPromise
			// that runs only when interleave pulls on it; state keeps the order exp, frame, env,
			// globals that label 0 in call reads.
			return exp3.interleave(new GenericPromise(this, 0, new object[] { exp, exp2, env, globals }));		}


		public Flowable m17080 (Sexp exp,  Frame cframe, Environment env, Globals globals) {
			// A head matches when it equals m17076 directly or is a typed expression wrapping it,
			// and then the frame passes through unchanged.
			if (!exp.equalp(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m17076))
			if (!(exp.typedExpressionp () && exp.getExpression ().equalp(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m17076)))
			return KStream.theEmptyStream;
			return cframe;		}


		public Flowable z117079 (Sexp exp,  Frame cframe, Environment env, Globals globals) {
			// Same test as m17080 against z117075.
			if (!exp.equalp(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z117075))
			if (!(exp.typedExpressionp () && exp.getExpression ().equalp(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z117075)))
			return KStream.theEmptyStream;
			return cframe;		}


		public Flowable m17070 (Sexp expr,  Frame cframe, Environment env, Globals globals) {
			return cframe;		}

		/// <summary>
		/// Continuation dispatch: label 0 is the deferred head test from z117077, and label 1 is
		/// the tail binding from z117083, where arg is the frame produced by the head match. The
		/// casts rely on the state arrays keeping exactly the order built there.
		/// </summary>
		public override Flowable call(int label, object [] state, Sexp arg) {Flowable ret0 = null;switch(label){
		case 0:
			ret0 = m17080((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);break;
		case 1:
			ret0 = m17074((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);break;
		};return ret0;}
	}
}
