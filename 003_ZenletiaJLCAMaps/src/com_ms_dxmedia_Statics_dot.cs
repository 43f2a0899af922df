/*
 * Implements a callable closure that matches its argument list, then picks one of five ordered
 * clauses based on the shape of a single bound expression. apply binds the arguments in the
 * closure's own environment, and m72408 tries each clause's matcher in turn. It adjoins the first
 * successful frame and runs that clause's body, or returns Globals.FALSE when nothing matches.
 * Each matcher checks a head functor, binds argument positions into a Frame, and filters that
 * frame through guard predicates. Multi-step matches are chained with flatmap and
 * GenericInternalFunction continuations, whose integer labels come back into this class through
 * call.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Matching steps return either a Frame or KStream.theEmptyStream. A frame stands for a
	/// successful match and the empty stream for failure, and every caller tests by reference
	/// against KStream.theEmptyStream, so any new matcher must keep that convention.
	/// </summary>
	public class com_ms_dxmedia_Statics_dot: ClosureAtom
	{
		/// <summary>
		/// Keeps env as the closure's defining environment; apply matches arguments relative to it
		/// rather than to any caller environment.
		/// </summary>
		public com_ms_dxmedia_Statics_dot(Environment env):base(env){}

		/// <summary>
		/// Ignores exp and uses only args and globals. The arguments are matched into a new
		/// environment, and the clause dispatch in m72408 produces the result.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment env = null;
			
			// mmpat binds the arguments against the z166705 pattern on top of this.env. The
			// resulting environment must hold z166705, because m72408 looks it up at once.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, args, this.env);
			return m72408(env, globals);
		}
		
		public Flowable m72408(Environment env, Globals globals) {
			// getHead takes only the first element of the z166705 value, so a single expression is
			// dispatched on even if the binding holds several solutions.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp __ansi = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();
			Flowable expseq = null;
			// Every clause starts from the empty frame, so bindings made by a failed clause never
			// carry into the next one; the fifth clause passes PairFrame.nil directly for the same
			// reason.
			Frame cframe = PairFrame.nil;
			
			// Clauses are tried strictly in order and the first non-empty match wins. Clauses one
			// and three share the m66754 functor, and clauses two and four share z166783. Within
			// each pair they differ only in the constant given to their guards (m71278 for clauses
			// one and two, m71334 for three and four), so reordering them changes which body runs
			// when both guards accept.
			if ((expseq = m72422(__ansi, cframe, env, globals)) != KStream.theEmptyStream) {
				// Only the first frame of the match stream is adjoined; any further solutions are
				// discarded.
				env = env.adjoin((Frame)expseq.getHead());
				return z172423(env, globals);
			}
			else if ((expseq = z172435(__ansi, cframe, env, globals)) != KStream.theEmptyStream) {
				// Second clause: z166783 with exactly two arguments, both passing the m71278
				// guards. Its body calls the m66784 closure with an empty argument list and
				// returns that stream.
				env = env.adjoin((Frame)expseq.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
			}
			else if ((expseq = z172449(__ansi, cframe, env, globals)) != KStream.theEmptyStream) {
				// Third clause: the same shape as the first but with m71334 guards; its body is
				// m72450.
				env = env.adjoin((Frame)expseq.getHead());
				return m72450(env, globals);
			}
			else if ((expseq = m72462(__ansi, cframe, env, globals)) != KStream.theEmptyStream) {
				// Fourth clause: the same shape as the second but with m71334 guards. Its result
				// also comes from m66784 called with no arguments.
				env = env.adjoin((Frame)expseq.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
			}
			else if ((expseq = z172463(__ansi, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				// The fifth matcher performs no test and hands back the frame it was given, so
				// whether it fires depends only on PairFrame.nil differing from the empty stream.
				// When it does fire, the result is Compound.nil.
				env = env.adjoin((Frame)expseq.getHead());
				return Compound.nil;
			}
			// Reached only when every clause's match compared equal to the empty stream; FALSE
			// signals that no clause applied.
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Applies no functor check, no arity check and no bindings, returning cframe itself as the
		/// match.
		/// </summary>
		public Flowable z172463(Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
		
		/// <summary>
		/// Fourth-clause matcher. When wfeFunctorCheckExpression yields non-null for the z166783
		/// functor, its cdr is the argument list passed to z172461; otherwise the match fails with
		/// the empty stream.
		/// </summary>
		public Flowable m72462(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null) return z172461(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the first argument to m67124 and filters the frame through the z172453 guard via
		/// m72456. Each surviving frame continues with label 13 (m72452) on the remaining
		/// arguments. An empty argument list fails at once.
		/// </summary>
		public Flowable z172461(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) return m72456(m72454(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 13, new object[]{exp.cdr, env, globals}));else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Final step of the fourth clause. It requires exactly one remaining argument, binds it to
		/// z167125, and filters through the z172457 guard. With zero, two or more remaining
		/// arguments it fails, so the pattern takes exactly two arguments in all.
		/// </summary>
		public Flowable m72452(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) return m72460(m72458(exp.car, cframe, env, globals), env, globals); else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Turns a guard's result into either the original frame or the empty stream; every guard
		/// filter here follows the same scheme. Example: a singleton non-FALSE result returns
		/// matchresult, and a singleton FALSE returns empty. A stream of several values is
		/// flatmapped with label 12, where call keeps matchresult once per non-FALSE value, so two
		/// true values yield the frame twice.
		/// </summary>
		public Flowable m72460(Flowable matchresult, Environment env, Globals globals) {
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable tempvar_1= null;
			// The guard runs with the candidate bindings adjoined so that it can read them; the
			// env held by the caller is not replaced.
			tempvar_1= z172457(env.adjoin((Frame)matchresult), globals);
			// An empty guard stream counts as failure and is not passed on.
			if (tempvar_1 == KStream.theEmptyStream) tempvar_1= KStream.theEmptyStream;
			else if (tempvar_1.isSingletonStream()) if (tempvar_1 != Globals.FALSE) tempvar_1= matchresult; else tempvar_1= KStream.theEmptyStream;
			else tempvar_1= tempvar_1.flatmap(new GenericInternalFunction(this, 12, new object[]{matchresult}));
			return tempvar_1;
		}
		
		/// <summary>
		/// Guard for the fourth clause's last argument. It applies the m66744 closure to a
		/// two-element list: the z167125 value, and z166745 applied to the one-element list holding
		/// constant m71334.
		/// </summary>
		public Flowable z172457(Environment env, Globals globals) {
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71334).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Adds a z167125 binding on top of cframe and returns the extended frame as a match; this
		/// step never fails.
		/// </summary>
		public Flowable m72458(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe= cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125,exp));
			return cframe;
		}
		
		/// <summary>
		/// The same filtering as m72460 but for the m67124 guard z172453, continuing through label
		/// 11 when the guard yields several values.
		/// </summary>
		public Flowable m72456(Flowable matchresult, Environment env, Globals globals) {
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable tempvar_2= null;
			tempvar_2= z172453(env.adjoin((Frame)matchresult), globals);
			if (tempvar_2 == KStream.theEmptyStream) tempvar_2= KStream.theEmptyStream;
			else if (tempvar_2.isSingletonStream()) if (tempvar_2 != Globals.FALSE) tempvar_2= matchresult; else tempvar_2= KStream.theEmptyStream;
			else tempvar_2= tempvar_2.flatmap(new GenericInternalFunction(this, 11, new object[]{matchresult}));
			return tempvar_2;
		}
		
		/// <summary>
		/// Guard for the fourth clause's first argument, built like z172457 but reading the m67124
		/// value.
		/// </summary>
		public Flowable z172453(Environment env, Globals globals) {
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71334).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds the fourth clause's first argument to m67124; this step always succeeds.
		/// </summary>
		public Flowable m72454(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe= cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124,exp));
			return cframe;
		}
		
		/// <summary>
		/// Third clause's body. forceAllSolutions evaluates every solution of m66816 on the z166817
		/// value, then of z171483 on the z166775 value. Their values are discarded, so these calls
		/// matter only for what they do, and they happen before the result is built.
		/// </summary>
		public Flowable m72450(Environment env, Globals globals) {
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Result: m66766 applied to two values. The first comes from three nested z166731
			// applications, starting from m66732 over z166821's result and adding constants
			// m66822, z166823 and z172451 in turn. The second is m66768 over z166795 of the m67124
			// and z167125 values.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z172451).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Third-clause matcher: requires the m66754 functor and hands the argument list to m72448.
		/// </summary>
		public Flowable z172449(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null) return m72448(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first argument must itself match the m66778 form via m72438. Each resulting frame
		/// continues with label 10 (m72436) on the remaining arguments.
		/// </summary>
		public Flowable m72448(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) return m72438(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, new object[]{exp.cdr, env, globals}));else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the next argument to m67124 on the frame from the nested match and filters it
		/// through the m72440 guard. It then continues with label 9 (z172439) on what remains, and
		/// fails on an empty list.
		/// </summary>
		public Flowable m72436(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) return z172443(z172441(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 9, new object[]{exp.cdr, env, globals}));else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly one remaining argument, so the third clause takes exactly three
		/// arguments after its functor.
		/// </summary>
		public Flowable z172439(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) return z172447(z172445(exp.car, cframe, env, globals), env, globals); else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Filter for the z167125 guard m72444; guard streams with several values continue through
		/// label 8.
		/// </summary>
		public Flowable z172447(Flowable matchresult, Environment env, Globals globals) {
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable tempvar_3= null;
			tempvar_3= m72444(env.adjoin((Frame)matchresult), globals);
			if (tempvar_3 == KStream.theEmptyStream) tempvar_3= KStream.theEmptyStream;
			else if (tempvar_3.isSingletonStream()) if (tempvar_3 != Globals.FALSE) tempvar_3= matchresult; else tempvar_3= KStream.theEmptyStream;
			else tempvar_3= tempvar_3.flatmap(new GenericInternalFunction(this, 8, new object[]{matchresult}));
			return tempvar_3;
		}
		
		/// <summary>
		/// Checks the z167125 value with m66744 against z166745 applied to constant m71334.
		/// </summary>
		public Flowable m72444(Environment env, Globals globals) {
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71334).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds the third clause's last argument to z167125.
		/// </summary>
		public Flowable z172445(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe= cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125,exp));
			return cframe;
		}
		
		/// <summary>
		/// Filter for the m67124 guard m72440; guard streams with several values continue through
		/// label 7.
		/// </summary>
		public Flowable z172443(Flowable matchresult, Environment env, Globals globals) {
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable tempvar_4= null;
			tempvar_4= m72440(env.adjoin((Frame)matchresult), globals);
			if (tempvar_4 == KStream.theEmptyStream) tempvar_4= KStream.theEmptyStream;
			else if (tempvar_4.isSingletonStream()) if (tempvar_4 != Globals.FALSE) tempvar_4= matchresult; else tempvar_4= KStream.theEmptyStream;
			else tempvar_4= tempvar_4.flatmap(new GenericInternalFunction(this, 7, new object[]{matchresult}));
			return tempvar_4;
		}
		
		/// <summary>
		/// Checks the m67124 value with m66744 against z166745 applied to m71334.
		/// </summary>
		public Flowable m72440(Environment env, Globals globals) {
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71334).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds the third clause's second argument to m67124, on top of the frame holding z166775
		/// and z166751.
		/// </summary>
		public Flowable z172441(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe= cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124,exp));
			return cframe;
		}
		
		/// <summary>
		/// Matches the nested m66778 form; any other head fails with the empty stream.
		/// </summary>
		public Flowable m72438(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null) return z172437(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly two arguments, binding the first to z166775 and the second to z166751;
		/// any other length, including zero, fails. The body later reads z166775 in its z171483
		/// call.
		/// </summary>
		public Flowable z172437(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 2) {
				cframe= cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775,exp.car));
				exp= exp.cdr;
				cframe= cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751,exp.car));
				exp= exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Second-clause matcher for the z166783 functor. It shares its head test with m72462 but
		/// uses the m71278 guards, and because it is tried first it wins when both would accept.
		/// </summary>
		public Flowable z172435(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null) return m72434(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the first argument to m67124, filters through the m72426 guard, then continues
		/// with label 6 (z172425).
		/// </summary>
		public Flowable m72434(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) return z172429(z172427(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals}));else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly one argument must remain; it is bound to z167125 and checked with the m72430
		/// guard.
		/// </summary>
		public Flowable z172425(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) return z172433(z172431(exp.car, cframe, env, globals), env, globals); else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Filter for m72430; guard streams with several values continue through label 5.
		/// </summary>
		public Flowable z172433(Flowable matchresult, Environment env, Globals globals) {
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable tempvar_5= null;
			tempvar_5= m72430(env.adjoin((Frame)matchresult), globals);
			if (tempvar_5 == KStream.theEmptyStream) tempvar_5= KStream.theEmptyStream;
			else if (tempvar_5.isSingletonStream()) if (tempvar_5 != Globals.FALSE) tempvar_5= matchresult; else tempvar_5= KStream.theEmptyStream;
			else tempvar_5= tempvar_5.flatmap(new GenericInternalFunction(this, 5, new object[]{matchresult}));
			return tempvar_5;
		}
		
		/// <summary>
		/// Applies m66744 to the z167125 value and z166745 applied to constant m71278.
		/// </summary>
		public Flowable m72430(Environment env, Globals globals) {
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71278).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds the second clause's last argument to z167125.
		/// </summary>
		public Flowable z172431(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe= cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125,exp));
			return cframe;
		}
		
		/// <summary>
		/// Filter for m72426; guard streams with several values continue through label 4.
		/// </summary>
		public Flowable z172429(Flowable matchresult, Environment env, Globals globals) {
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable tempvar_6= null;
			tempvar_6= m72426(env.adjoin((Frame)matchresult), globals);
			if (tempvar_6 == KStream.theEmptyStream) tempvar_6= KStream.theEmptyStream;
			else if (tempvar_6.isSingletonStream()) if (tempvar_6 != Globals.FALSE) tempvar_6= matchresult; else tempvar_6= KStream.theEmptyStream;
			else tempvar_6= tempvar_6.flatmap(new GenericInternalFunction(this, 4, new object[]{matchresult}));
			return tempvar_6;
		}
		
		/// <summary>
		/// Applies m66744 to the m67124 value and z166745 applied to m71278.
		/// </summary>
		public Flowable m72426(Environment env, Globals globals) {
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71278).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable z172427(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe= cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124,exp));
			return cframe;
		}
		
		/// <summary>
		/// First clause's body. It has the same effect order and result shape as m72450, but uses
		/// the constant m72424 where m72450 uses z172451.
		/// </summary>
		public Flowable z172423(Environment env, Globals globals) {
			// These two forced calls must stay ahead of the return expression so that their
			// effects occur before the result is computed.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m72424).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// First-clause matcher: requires the m66754 functor and passes the arguments to z172421.
		/// </summary>
		public Flowable m72422(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null) return z172421(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first argument must match the m66778 form through z172411. Each frame continues with
		/// label 3 (z172409) on the rest.
		/// </summary>
		public Flowable z172421(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) return z172411(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the second argument to m67124, filters through z172413, and continues with label 2
		/// (m72412).
		/// </summary>
		public Flowable z172409(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) return m72416(m72414(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly one argument may be left, so the first clause accepts exactly three arguments
		/// after its functor.
		/// </summary>
		public Flowable m72412(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) return m72420(m72418(exp.car, cframe, env, globals), env, globals); else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Filter for z172417; guard streams with several values continue through label 1.
		/// </summary>
		public Flowable m72420(Flowable matchresult, Environment env, Globals globals) {
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable tempvar_7= null;
			tempvar_7= z172417(env.adjoin((Frame)matchresult), globals);
			if (tempvar_7 == KStream.theEmptyStream) tempvar_7= KStream.theEmptyStream;
			else if (tempvar_7.isSingletonStream()) if (tempvar_7 != Globals.FALSE) tempvar_7= matchresult; else tempvar_7= KStream.theEmptyStream;
			else tempvar_7= tempvar_7.flatmap(new GenericInternalFunction(this, 1, new object[]{matchresult}));
			return tempvar_7;
		}
		
		/// <summary>
		/// Applies m66744 to the z167125 value and z166745 applied to m71278.
		/// </summary>
		public Flowable z172417(Environment env, Globals globals) {
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71278).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable m72418(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe= cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125,exp));
			return cframe;
		}
		
		/// <summary>
		/// Filter for z172413; guard streams with several values continue through label 0.
		/// </summary>
		public Flowable m72416(Flowable matchresult, Environment env, Globals globals) {
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			Flowable tempvar_8= null;
			tempvar_8= z172413(env.adjoin((Frame)matchresult), globals);
			if (tempvar_8 == KStream.theEmptyStream) tempvar_8= KStream.theEmptyStream;
			else if (tempvar_8.isSingletonStream()) if (tempvar_8 != Globals.FALSE) tempvar_8= matchresult; else tempvar_8= KStream.theEmptyStream;
			else tempvar_8= tempvar_8.flatmap(new GenericInternalFunction(this, 0, new object[]{matchresult}));
			return tempvar_8;
		}
		
		/// <summary>
		/// Applies m66744 to the m67124 value and z166745 applied to m71278.
		/// </summary>
		public Flowable z172413(Environment env, Globals globals) {
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71278).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable m72414(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe= cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124,exp));
			return cframe;
		}
		
		/// <summary>
		/// Nested m66778 match for the first clause, identical in logic to m72438.
		/// </summary>
		public Flowable z172411(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null) return m72410(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The same two-argument binding of z166775 and z166751 as z172437.
		/// </summary>
		public Flowable m72410(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 2) {
				cframe= cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775,exp.car));
				exp= exp.cdr;
				cframe= cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751,exp.car));
				exp= exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Continuation dispatcher: label selects the step, and state holds what the creating
		/// method saved. Labels 0, 1, 4, 5, 7, 8, 11 and 12 come from guard filters, where arg is
		/// one guard value and state[0] is the frame to keep. Labels 2, 3, 6, 9, 10 and 13 resume
		/// list matching, where arg is the frame so far and state holds the remaining arguments,
		/// env and globals. Each label must match the number passed where its continuation is
		/// created.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg) {
			Flowable tempvar_9= null;
			switch (label) {
			// Example: a guard value of FALSE drops this path by returning the empty stream, while
			// any other value yields the saved frame.
			case 0: if (arg != Globals.FALSE) tempvar_9= (Flowable)state[0]; else return KStream.theEmptyStream; break;
			case 1: if (arg != Globals.FALSE) tempvar_9= (Flowable)state[0]; else return KStream.theEmptyStream; break;
			// Resumes after a successful sub-match. arg is cast to Frame, so the preceding step
			// must emit frames.
			case 2: tempvar_9= m72412((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
			case 3: tempvar_9= z172409((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
			case 4: if (arg != Globals.FALSE) tempvar_9= (Flowable)state[0]; else return KStream.theEmptyStream; break;
			case 5: if (arg != Globals.FALSE) tempvar_9= (Flowable)state[0]; else return KStream.theEmptyStream; break;
			case 6: tempvar_9= z172425((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
			case 7: if (arg != Globals.FALSE) tempvar_9= (Flowable)state[0]; else return KStream.theEmptyStream; break;
			case 8: if (arg != Globals.FALSE) tempvar_9= (Flowable)state[0]; else return KStream.theEmptyStream; break;
			case 9: tempvar_9= z172439((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
			case 10: tempvar_9= m72436((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
			case 11: if (arg != Globals.FALSE) tempvar_9= (Flowable)state[0]; else return KStream.theEmptyStream; break;
			case 12: if (arg != Globals.FALSE) tempvar_9= (Flowable)state[0]; else return KStream.theEmptyStream; break;
			case 13: tempvar_9= m72452((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
			};
			return tempvar_9;
		}
	}
	
	   
}
