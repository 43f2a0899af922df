/*
 * Applies a closure that binds its arguments under z118155 and then runs one of two clauses. The
 * first clause makes four calls through m18160 for their effect and returns the result of m18162.
 * The second clause returns Compound.nil, and Globals.FALSE comes back when neither clause
 * matches. Neither clause's matcher looks at the expression; each returns the frame it is given,
 * so the branch taken depends on how PairFrame.nil compares with KStream.theEmptyStream.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx;
using Literals = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps {
	public class com_ms_win32_NMTREEVIEW_T : ClosureAtom {
		public com_ms_win32_NMTREEVIEW_T(Environment env) : base(env) {
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment frame = null;

            // mmpat binds args under z118155 and returns an environment derived from the captured
            // env; the clause code below reads from that environment.
            frame = MUtils.mmpat(Symbols.z118155, args, env);
            return _com_ms_win32_NMTREEVIEW_T_1 (frame, globals);
		}
        public Flowable _com_ms_win32_NMTREEVIEW_T_1 (Environment env, Globals globals) {
			Sexp expr = env.lookupVariable(Symbols.z118155).getHead();
			Flowable first = null;
			Frame frame = PairFrame.nil;

            if ((first = matchFirstClause(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
// The matched frame is adjoined before _2 runs, so _2 looks up its names in an environment that
// includes the clause's bindings.
env = env.adjoin((Frame) /* UNCHECKED */ first.getHead ());
return _com_ms_win32_NMTREEVIEW_T_2 (env, globals);
}

            else if ((first = matchSecondClause(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
env = env.adjoin((Frame) /* UNCHECKED */ first.getHead ());
return Compound.nil;
}

            else return Globals.FALSE;
		}
        public Flowable matchSecondClause(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        public Flowable _com_ms_win32_NMTREEVIEW_T_2 (Environment env, Globals globals) {
            // Each of these four calls passes one looked-up value to m18160 and forces every
            // solution only for its effect. The results are dropped, and the calls run in the
            // order written.
            env.lookupVariable(Symbols.m18160).apply(env.lookupVariable(Symbols.z120763).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
env.lookupVariable(Symbols.m18160).apply(env.lookupVariable(Symbols.m19306).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
env.lookupVariable(Symbols.m18160).apply(env.lookupVariable(Symbols.m20764).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
env.lookupVariable(Symbols.m18160).apply(env.lookupVariable(Symbols.m19832).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
// The result is m18162 applied to two arguments: z118163 applied to the result of calling m18164
// with no arguments, followed by the literal z120765.
return env.lookupVariable(Symbols.m18162).apply(env.lookupVariable(Symbols.z118163).apply(env.lookupVariable(Symbols.m18164).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, Literals.z120765.cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
        }
        public Flowable matchFirstClause(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
	}
}
