/*
 * Three closure atoms share one dispatch shape. Each apply matches its call arguments against
 * pattern xxxx.m8, reads the head of the value bound there, and tries two clauses in order. The
 * first clause whose matcher returns a non-empty frame stream has that frame adjoined to the
 * environment before its body runs. The second clause's matcher returns the frame it is given, and
 * its body yields Compound.nil. Globals.FALSE is returned only when both matchers give
 * KStream.theEmptyStream. The field classes also check the head with xxxx.m30 and require exactly
 * two arguments before their bodies call environment functions.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.JLCA.Maps;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps {
	public class com_ms_win32_SECURITY_ATTRIBUTES : ClosureAtom {
		public com_ms_win32_SECURITY_ATTRIBUTES(Environment env) : base(env) { }
		
		/// <summary>
		/// MUtils.mmpat binds the arguments in the closure's own env, and m4410 depends on xxxx.m8
		/// being bound in the resulting environment.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment matchEnv = null;
			matchEnv = MUtils.mmpat(xxxx.m8, args, env);
			return m4410(matchEnv, globals);
		}
	
		public Flowable m4410(Environment env, Globals globals) {
			// Only the head of the value bound to xxxx.m8 is inspected; any later elements play no
			// part in choosing a clause.
			Sexp expr = env.lookupVariable(xxxx.m8).getHead();
			Flowable frameStream;
			Frame cframe = PairFrame.nil;
			// Only the first frame of the stream is adjoined, so further solutions are dropped,
			// and the order of these checks decides which body runs.
			if((frameStream = z14411(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)frameStream.getHead());
				return m4412(env, globals);
			}
			else if((frameStream = z14415(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)frameStream.getHead());
				return Compound.nil;
			}
			// Reached only when every clause matcher above returned the empty stream.
			return Globals.FALSE;
		}
	
		public Flowable z14415(Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
	
		public Flowable m4412(Environment env, Globals globals) {
			// forceAllSolutions evaluates z113 fully before the next line, and its result is
			// discarded.
			env.lookupVariable(xxxx.z113).apply(env.lookupVariable(xxxx.z14413).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// m18 is called with Compound.nil as its arguments, and its result is combined with
			// constant m4414 into the argument list passed to m16.
			return env.lookupVariable(xxxx.m16).apply(env.lookupVariable(xxxx.z117).apply(env.lookupVariable(xxxx.m18).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.m4414.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
	
		public Flowable z14411(Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
	}
	public class com_ms_win32_SECURITY_ATTRIBUTES_bInheritHandle : ClosureAtom {
		public com_ms_win32_SECURITY_ATTRIBUTES_bInheritHandle(Environment env) : base(env) { }
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment matchEnv = null;
			matchEnv = MUtils.mmpat(xxxx.m8, args, env);
			return m4420(matchEnv, globals);
		}
	
		public Flowable m4420(Environment env, Globals globals) {
			Sexp expr = env.lookupVariable(xxxx.m8).getHead();
			Flowable frameStream;
			Frame cframe = PairFrame.nil;
			// cframe starts as PairFrame.nil, so the adjoined frame holds only the two bindings
			// z14421 adds.
			if((frameStream = m4422(expr, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)frameStream.getHead());
				return z14423(env, globals);
			}
			else if((frameStream = z14425(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)frameStream.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
	
		public Flowable z14425(Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
	
		public Flowable z14423(Environment env, Globals globals) {
			env.lookupVariable(xxxx.z113).apply(env.lookupVariable(xxxx.z14413).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// m26 holds the first argument of the matched compound, so m32 receives it, and its
			// result is paired with constant m4424 for m16.
			return env.lookupVariable(xxxx.m16).apply(env.lookupVariable(xxxx.m32).apply(env.lookupVariable(xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.m4424.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
	
		public Flowable m4422(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// A null from the functor check sends control to the fallback clause. Otherwise cdr
			// drops the head element, so z14421 receives only the arguments.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m30)) != null) return z14421(((Compound)exp).cdr, cframe, env, globals); return KStream.theEmptyStream;
		}
	
		public Flowable z14421(Compound exp, Frame cframe, Environment env, Globals globals) {
			// The arity must be exactly 2. For arguments (a b), m26 binds a and z127 binds b; one
			// or three arguments give the empty stream instead.
			if(exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(xxxx.m26, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z127, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Same flow as the bInheritHandle class, with constant m4434 passed to m16 in place of m4424.
	/// </summary>
	public class com_ms_win32_SECURITY_ATTRIBUTES_lpSecurityDescriptor : ClosureAtom {
		public com_ms_win32_SECURITY_ATTRIBUTES_lpSecurityDescriptor(Environment env) : base(env) { }
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment matchEnv = null;
			matchEnv = MUtils.mmpat(xxxx.m8, args, env);
			return m4430(matchEnv, globals);
		}
	
		public Flowable m4430(Environment env, Globals globals) {
			Sexp expr = env.lookupVariable(xxxx.m8).getHead();
			Flowable frameStream;
			Frame cframe = PairFrame.nil;
			if((frameStream = m4432(expr, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)frameStream.getHead());
				return z14433(env, globals);
			}
			else if((frameStream = z14435(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)frameStream.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
	
		public Flowable z14435(Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
	
		public Flowable z14433(Environment env, Globals globals) {
			env.lookupVariable(xxxx.z113).apply(env.lookupVariable(xxxx.z14413).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The first argument bound as m26 goes through m32, and constant m4434 follows it in
			// m16's argument list.
			return env.lookupVariable(xxxx.m16).apply(env.lookupVariable(xxxx.m32).apply(env.lookupVariable(xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.m4434.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
	
		public Flowable m4432(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m30)) != null) return z14431(((Compound)exp).cdr, cframe, env, globals); return KStream.theEmptyStream;
		}
	
		public Flowable z14431(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Exactly two arguments are required here too; any other length makes the fallback
			// clause return Compound.nil.
			if(exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(xxxx.m26, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z127, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
