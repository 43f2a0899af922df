/*
 * Rewrites one expression, passed in as the closure's argument, into a new call tree by testing it
 * against four fixed shapes in turn, and falls back to the empty list when none fits. apply binds
 * the incoming arguments to xxxx.m35084, and go takes the head of that binding and offers it to
 * matchPattern1 through matchPattern4. Each matcher checks a functor with
 * WfeHelper.wfeFunctorCheckExpression and then uses bind helpers that return either a Frame of
 * variable bindings or KStream.theEmptyStream. go adjoins the first successful frame to the
 * environment, looks up functions by xxxx symbol, and applies them to argument lists built with
 * Compound.consFunc. Nested matching steps and the pattern 3 condition checks run as stream
 * flatmaps that call back into call and ifmethod by integer label, so the label numbers used at
 * each flatmap must match the switch cases.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh01_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh01_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps {
	/// <summary>
	/// A ClosureAtom over the Environment given at construction; apply is the entry point and go
	/// holds the ordered pattern dispatch.
	/// </summary>
	public class java_lang_StringBuffer_substring : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// The environment is kept by the ClosureAtom base and read back as the env field in apply.
		/// </summary>
		public java_lang_StringBuffer_substring(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {}
		/// <summary>
		/// The exp parameter is not used here; only args is matched, against the closure's own
		/// environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Environment __inframe = null;
			// MUtils.mmpat matches args against the pattern xxxx.m35084 and returns an environment
			// in which that symbol is bound; go reads the expression back from it.
			__inframe = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(xxxx.m35084, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) args, env);
			// go receives the environment built from the arguments, not the closure's stored one.
			return go(__inframe,globals);
		}
		/// <summary>
		/// The env parameter shadows the base field, so every lookup and adjoin in this method
		/// works on the environment that apply built.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable go(Zenletia.Kablok.Runtime.evaluator.environments.Environment	env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// getHead takes the first element bound to xxxx.m35084; that single expression is what
			// all the matchers inspect.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp __exp = env.lookupVariable(xxxx.m35084).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __fqr = null;
			// Each matcher below starts from this same empty PairFrame.nil frame and adds bindings
			// only for its own shape.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame __cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Order follows argument counts. Under functor m35102, pattern 1 needs three arguments
			// and pattern 3 needs two. Under functor m35108, pattern 2 needs two arguments and
			// pattern 4 needs one.
			if( (__fqr = matchPattern1(__exp,__cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// Only the first frame of the match stream is used; its bindings become variables
				// visible to lookupVariable in the rewrite.
				env= env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)__fqr.getHead());
				// For (m35102 (z135099 a b) c d), the bindings are z135095=a, m35096=b, m35290=c
				// and z135291=d. The result is z135139 applied to m35140(z135105(a), m582) and
				// z135141(z135105(c), z135105(d)). Each argument list is built by crossing an
				// element with the rest through Compound.consFunc, ending at Compound.nil.
				return env.lookupVariable(xxxx.z135139).apply(env.lookupVariable(xxxx.m35140).apply(env.lookupVariable(xxxx.z135105).apply(env.lookupVariable(xxxx.z135095).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,((Sexp)xxxxx.m582).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(xxxx.z135141).apply(env.lookupVariable(xxxx.z135105).apply(env.lookupVariable(xxxx.m35290).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(xxxx.z135105).apply(env.lookupVariable(xxxx.z135291).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			}
			else if( (__fqr = matchPattern2(__exp,__cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// The frame binds m35290 and z135291 to the two arguments of an m35108 expression.
				env= env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)__fqr.getHead());
				// For (m35108 c d), z135109 gets five arguments: FALSE; m35110(z135111(),
				// z135363()); m582; m35114 over two z135149 calls; and m35088(z193). Each z135149
				// call takes m35150(), z135151 applied to MUtils.theexecuting of the list (m35152)
				// with c or d, and z135153(). Zero-argument calls pass Compound.nil as their list.
				return env.lookupVariable(xxxx.z135109).apply(((Sexp)Globals.FALSE).cross((InternalFunction)Compound.consFunc,env.lookupVariable(xxxx.m35110).apply(env.lookupVariable(xxxx.z135111).apply((Compound)Compound.nil,null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(xxxx.z135363).apply((Compound)Compound.nil,null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),null,globals).cross((InternalFunction)Compound.consFunc,((Sexp)xxxxx.m582).cross((InternalFunction)Compound.consFunc,env.lookupVariable(xxxx.m35114).apply(env.lookupVariable(xxxx.z135149).apply(env.lookupVariable(xxxx.m35150).apply((Compound)Compound.nil,null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(xxxx.z135151).apply(MUtils.theexecuting(new Compound((Sexp)xxxx.m35152,(Compound)Compound.nil),env.lookupVariable(xxxx.m35290)).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(xxxx.z135153).apply((Compound)Compound.nil,null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil))),null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(xxxx.z135149).apply(env.lookupVariable(xxxx.m35150).apply((Compound)Compound.nil,null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(xxxx.z135151).apply(MUtils.theexecuting(new Compound((Sexp)xxxx.m35152,(Compound)Compound.nil),env.lookupVariable(xxxx.z135291)).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(xxxx.z135153).apply((Compound)Compound.nil,null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil))),null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(xxxx.m35088).apply(((Sexp)xxxxx.z193).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil))))),null,globals);
			}
			else if( (__fqr = matchPattern3(__exp,__cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// Pattern 3 shares its first argument's shape and bindings with pattern 1 but has
				// a single trailing argument bound to m35124.
				env= env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)__fqr.getHead());
				// Pattern 3 is delegated because it must evaluate a condition before building its
				// result.
				return rewritePattern3(env,globals);
			}
			else if( (__fqr = matchPattern4(__exp,__cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// The frame binds m35124 to the sole argument of an m35108 expression.
				env= env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)__fqr.getHead());
				// The result is m35444 called with an empty argument list.
				return env.lookupVariable(xxxx.m35444).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);
			}
			else if( (__fqr = matchAnything(__exp,PairFrame.nil ,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// This frame is just the PairFrame.nil that was passed in, so it adds no bindings.
				env= env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)__fqr.getHead());
				// Any expression that fits none of the four shapes is rewritten to the empty list
				// Compound.nil.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			// Reached only if matchAnything's returned frame compares equal to
			// KStream.theEmptyStream.
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// The catch-all matcher returns the frame it was given, whatever expr is.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchAnything(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe;
		}
		/// <summary>
		/// wfeFunctorCheckExpression returns non-null when the expression passes the check against
		/// xxxx.m35108, and its cdr, the argument list, goes to the binder.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchPattern4(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The cast to Compound relies on the functor check having succeeded on a compound
			// expression.
			if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,xxxx.m35108)) != null) return bindPattern4Args(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound,cframe,env,globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts exactly one argument: a non-nil list whose cdr is nil. Zero or two or more
		/// arguments give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindPattern4Args(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				// The single argument is bound to m35124; pattern 3's trailing argument uses the
				// same symbol.
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.m35124,exp.car as Zenletia.Kablok.Runtime.evaluator.streams.Flowable));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The condition chain runs first. Its stream is forced, and its value is discarded, so the
		/// checks under labels 3 and 2, and any exception they raise, complete before the result is
		/// built.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable rewritePattern3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// z136533(z135095) is flatmapped through label 3 (checkPattern3Condition) and then
			// through an ifinternalfunction carrying labels 102 and 101, which routes back into
			// ifmethod. That stream is passed as the single argument to z135135.
			env.lookupVariable(xxxx.z135135).apply(env.lookupVariable(xxxx.z136533).apply(env.lookupVariable(xxxx.z135095).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,new object[]{env,globals})).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(102,101,this,env,globals)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).forceAllSolutions();
			// The result is z135139 applied to two arguments. The first is
			// m35140(z135105(z135095), m582), the same as pattern 1. The second is
			// z135141(z135105(m35124), m36102(m35140(z135105(z135095), z120491),
			// z135105(m35124))).
			return env.lookupVariable(xxxx.z135139).apply(env.lookupVariable(xxxx.m35140).apply(env.lookupVariable(xxxx.z135105).apply(env.lookupVariable(xxxx.z135095).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,((Sexp)xxxxx.m582).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(xxxx.z135141).apply(env.lookupVariable(xxxx.z135105).apply(env.lookupVariable(xxxx.m35124).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(xxxx.m36102).apply(env.lookupVariable(xxxx.m35140).apply(env.lookupVariable(xxxx.z135105).apply(env.lookupVariable(xxxx.z135095).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,((Sexp)xxxxx.z120491).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(xxxx.z135105).apply(env.lookupVariable(xxxx.m35124).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),null,globals);
		}
		/// <summary>
		/// Label 3 is applied to each value of z136533(z135095). A symbolic value cannot be decided
		/// and throws. A value that is not Globals.FALSE is returned unchanged, so the second test
		/// runs only when the first yields FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable checkPattern3Condition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if( arg.symbolicP() ) throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			// On FALSE, z136533 is evaluated on m35124, the trailing argument, and each of its
			// values is passed through label 2.
			if( arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ) return env.lookupVariable(xxxx.z136533).apply(env.lookupVariable(xxxx.m35124).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,new object[]{env,globals}));
			return arg;
		}
		/// <summary>
		/// Label 2 applies the same constant check to the value derived from m35124, without any
		/// further fallback.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable checkPattern3InnerCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// A symbolic value here throws the same exception as in the outer check.
			if( arg.symbolicP() ) throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			// Globals.FALSE is returned as the identical object, so callers can compare by
			// reference as go does with constants.
			if( arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			return arg;
		}
		/// <summary>
		/// Same functor m35102 as pattern 1; the argument count decides between the two.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchPattern3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,xxxx.m35102)) != null) return matchPattern3Args(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound,cframe,env,globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// An empty argument list fails at once. Otherwise the first argument must match the
		/// z135099 shape, and each frame that produces goes to label 1 together with the remaining
		/// arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchPattern3Args(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The state array {exp.cdr, env, globals} matches the order that call unpacks for
			// label 1, with the frame arriving as arg.
			if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)return matchPattern3Target(exp.car,cframe,env,globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,new object[]{exp.cdr,env,globals}));
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one remaining argument after the target; two or more give the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindPattern3Rest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				// Adds m35124 to the frame that already holds the target's z135095 and m35096
				// bindings.
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.m35124,exp.car as Zenletia.Kablok.Runtime.evaluator.streams.Flowable));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The first argument must itself be a z135099 expression; its inner arguments are bound
		/// next.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchPattern3Target(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,xxxx.z135099)) != null) return bindPattern3TargetArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound,cframe,env,globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly two inner arguments: the first is bound to z135095 and the second to m35096. Any
		/// other count fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindPattern3TargetArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Length is called directly, so exp is expected to be a proper list after the cdr
			// cast.
			if( exp.Length()== 2) {
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.z135095,exp.car as Zenletia.Kablok.Runtime.evaluator.streams.Flowable));
				exp = exp.cdr as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.m35096,exp.car as Zenletia.Kablok.Runtime.evaluator.streams.Flowable));
				exp = exp.cdr as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same functor m35108 as pattern 4; pattern 2 takes the two-argument form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchPattern2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,xxxx.m35108)) != null) return bindPattern2Args(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound,cframe,env,globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the first of exactly two arguments to m35290 and the second to z135291; the order
		/// of the bindings follows the argument order.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindPattern2Args(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if( exp.Length()== 2) {
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.m35290,exp.car as Zenletia.Kablok.Runtime.evaluator.streams.Flowable));
				exp = exp.cdr as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.z135291,exp.car as Zenletia.Kablok.Runtime.evaluator.streams.Flowable));
				exp = exp.cdr as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Pattern 1 matches the same outer functor as pattern 3, but needs two arguments after the
		/// target instead of one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchPattern1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,xxxx.m35102)) != null) return matchPattern1Args(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound,cframe,env,globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The first argument goes through matchPattern1Target, and each resulting frame continues
		/// at label 0 with the rest of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchPattern1Args(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The state {exp.cdr, env, globals} must keep this order, because call casts state[0]
			// to Compound, state[1] to Environment and state[2] to Globals.
			if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)return matchPattern1Target(exp.car,cframe,env,globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The rest after the target must be exactly two elements, bound to m35290 and z135291 as
		/// in pattern 2. This makes pattern 1 a three-argument form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindPattern1Rest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if( exp.Length()== 2) {
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.m35290,exp.car as Zenletia.Kablok.Runtime.evaluator.streams.Flowable));
				exp = exp.cdr as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.z135291,exp.car as Zenletia.Kablok.Runtime.evaluator.streams.Flowable));
				exp = exp.cdr as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same target check as matchPattern3Target, with the z135099 functor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchPattern1Target(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,xxxx.z135099)) != null) return bindPattern1TargetArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound,cframe,env,globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same bindings as bindPattern3TargetArgs: z135095 and m35096 for exactly two inner
		/// arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindPattern1TargetArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if( exp.Length()== 2) {
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.z135095,exp.car as Zenletia.Kablok.Runtime.evaluator.streams.Flowable));
				exp = exp.cdr as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.m35096,exp.car as Zenletia.Kablok.Runtime.evaluator.streams.Flowable));
				exp = exp.cdr as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Flatmap callbacks come back here by label. Labels 0 and 1 get {rest list, env, globals}
		/// in state and a Frame as arg. Labels 2 and 3 get {env, globals} and a condition value as
		/// arg. Any other label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __fqr = null;
			switch(label){
				// Label 0 continues pattern 1 after its target has bound z135095 and m35096.
				case 0 :__fqr = bindPattern1Rest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				// Label 1 continues pattern 3 in the same way with its single trailing argument.
				case 1 :__fqr = bindPattern3Rest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				// Label 2 is the inner check on the value derived from m35124.
				case 2 :__fqr = checkPattern3InnerCondition(arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0],(Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				// Label 3 is the outer check on the value of z136533(z135095).
				case 3 :__fqr = checkPattern3Condition(arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0],(Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
			}
			return __fqr;
		}
		/// <summary>
		/// Branch bodies for the ifinternalfunction built in rewritePattern3. Label 101 yields
		/// Globals.TRUE, and label 102 applies m35136 to a one-element list holding m36532. Any
		/// other label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __fqr = null;
			switch(label){
				case 101 :__fqr = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					break;
				// m36532 is looked up in the adjoined environment; none of this class's pattern
				// frames bind it.
				case 102 :__fqr = env.lookupVariable(xxxx.m35136).apply(env.lookupVariable(xxxx.m36532).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
					break;
			}
			return __fqr;
		}
	}
}
