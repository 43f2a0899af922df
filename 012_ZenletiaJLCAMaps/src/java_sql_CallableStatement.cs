/*
 * Defines two closures that the Kablok evaluator applies to an argument list. Each binds the
 * arguments under xxxx.m42040 with MUtils.mmpat, takes the head of that binding as the expression,
 * and tries a fixed order of rules against it, stopping at the first match that does not come back
 * as KStream.theEmptyStream. A successful match yields a frame whose head is adjoined to the
 * environment before the rule's result is built from it. java_sql_CallableStatement tries one rule
 * and then a default. java_sql_CallableStatement_getArray tries two functor rules and then a
 * default, and its first rule threads the frames of a nested functor match into the remaining
 * arguments through the label-0 continuation handled by call.
 */
using System;
using Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps {
	/// <summary>
	/// Closure with a single rule plus a default. Neither rule inspects the expression, so the
	/// outcome depends only on the frame each rule is handed.
	/// </summary>
	public class java_sql_CallableStatement : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public java_sql_CallableStatement (Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
				base(env) {
		}
		/// <summary>
		/// Binds the incoming argument list under xxxx.m42040 in a new matching environment, then
		/// evaluates the rules against it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
		 args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals
		 globals) {
				Zenletia.Kablok.Runtime.evaluator.environments.Environment matchEnv = null;
			matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040, args, env);
			return evaluateBody(matchEnv, globals);
		} //apply
		 /// <summary>
		 /// Tries matchFirstRule, then matchDefaultRule, each starting from PairFrame.nil. Returns
		 /// Globals.FALSE only when both results equal KStream.theEmptyStream.
		 /// </summary>
		 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluateBody (Zenletia.Kablok.Runtime.evaluator.environments.Environment
		 env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable expMaybe = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040).getHead();
// The head of the value bound to xxxx.m42040 is the expression every rule is matched against.
if ((expMaybe = matchFirstRule(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.Frame)expMaybe.getHead());
				// Applies the function bound to xxxx.m42044 to one argument: xxxxx.z142045 crossed
				// with Compound.consFunc, starting from Compound.nil. The result of that call
				// becomes the closure's result.
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42044).apply((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxxx.z142045.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
			else {
				// Reached only when the first rule's result is exactly KStream.theEmptyStream.
				if ((expMaybe = matchDefaultRule(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.Frame)expMaybe.getHead());
					// The default rule adds no value of its own, so a match through it evaluates
					// to the empty list.
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
				else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		} //call$evaluateBody
		 /// <summary>
		 /// Hands back the frame it was given without looking at expr, so it matches whenever that
		 /// frame is not the empty stream.
		 /// </summary>
		 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchDefaultRule (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
		 expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
		 env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe;
		} //call$matchDefaultRule
		 /// <summary>
		 /// Like the default rule, returns cframe unchanged; expr is never examined.
		 /// </summary>
		 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFirstRule (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
		 expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
		 env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe;
		} //call$matchFirstRule
		 } //java_sql_CallableStatement






		/// <summary>
		/// Closure that dispatches on the functor of its argument. The first rule takes a functor
		/// whose first argument is itself a two-argument functor term. The second takes a functor
		/// with exactly one argument. Anything else falls to the default.
		/// </summary>
		public class java_sql_CallableStatement_getArray : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public java_sql_CallableStatement_getArray (Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
				base(env) {
		}
		/// <summary>
		/// Same entry path as the sibling class: mmpat binds args under xxxx.m42040, and
		/// evaluateBody matches on the head of that binding.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
		 args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals
		 globals) {
				Zenletia.Kablok.Runtime.evaluator.environments.Environment matchEnv = null;
			matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040, args, env);
			return evaluateBody(matchEnv, globals);
		} //apply
		 /// <summary>
		 /// Rules are tried in a fixed order: first, then second, then default. The first result
		 /// that is not KStream.theEmptyStream decides the return value, and its head frame is
		 /// adjoined to env before any variable lookup.
		 /// </summary>
		 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluateBody (Zenletia.Kablok.Runtime.evaluator.environments.Environment
		 env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable expMaybe = null;
			// Both functor rules start from the same empty frame, so bindings from a failed first
			// rule are never seen by the second.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42040).getHead();
			if ((expMaybe = matchFirstRule(exp, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.Frame)expMaybe.getHead());
				// Returns the value bound to xxxx.m42062 as it is, without applying it.
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42062);
			}
			else {
				if ((expMaybe = matchSecondRule(exp, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.Frame)expMaybe.getHead());
					// Calls the function bound to xxxx.m42066 with an empty argument list and no
					// expression.
					return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42066).apply(Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
				}
				else {
					// Catch-all: returns the empty list on a match, or Globals.FALSE when even
					// this yields the empty stream.
					if ((expMaybe = matchDefaultRule(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.Frame)expMaybe.getHead());
						return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
					}
					else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
			}
		} //call$evaluateBody
		 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchDefaultRule (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
		 expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
		 env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe;
		} //call$matchDefaultRule
		 /// <summary>
		 /// Succeeds only if exp carries the functor xxxx.z142065; its argument list (the cdr) is
		 /// then handed on for binding.
		 /// </summary>
		 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchSecondRule (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
		 exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
		 env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// wfeFunctorCheckExpression returns null on a functor mismatch. Otherwise its result
			// is treated as a Compound whose cdr holds the arguments.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142065)) != null) return bindSecondRuleArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} //call$matchSecondRule
		 /// <summary>
		 /// Requires exactly one argument. For (a), xxxx.m42058 is bound to a and the frame is
		 /// returned. An empty list or (a b) yields theEmptyStream.
		 /// </summary>
		 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindSecondRuleArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
		 exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
		 env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42058, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} //call$bindSecondRuleArgs
		 /// <summary>
		 /// Succeeds only if exp carries the functor xxxx.z142061, then binds its arguments.
		 /// </summary>
		 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFirstRule (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
		 exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
		 env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142061)) != null) return bindFirstRuleArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} //call$matchFirstRule
		 /// <summary>
		 /// Needs at least one argument. The first goes through matchInnerPattern, and each frame
		 /// that match produces is passed, with the remaining arguments, to bindRestArgs via call
		 /// label 0.
		 /// </summary>
		 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindFirstRuleArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
		 exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
		 env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				// The state array order (rest of list, env, globals) must match the casts of
				// state[0], state[1] and state[2] in call.
				return matchInnerPattern(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 0, new Object[] {
					exp.cdr,
					env,
					globals
				}));
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} //call$bindFirstRuleArgs
		 /// <summary>
		 /// Continuation for the first rule: the arguments after the inner pattern must be exactly
		 /// one element, which is bound to xxxx.m42058 on top of the inner pattern's bindings. For
		 /// (p x) with p matched, x is bound; for (p) or (p x y) the result is theEmptyStream.
		 /// </summary>
		 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindRestArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
		 exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
		 env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42058, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} //call$bindRestArgs
		 /// <summary>
		 /// Matches the first argument of the first rule against the functor xxxx.z142057.
		 /// </summary>
		 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchInnerPattern (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
		 exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
		 env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142057)) != null) return bindInnerPatternArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} //call$matchInnerPattern
		 /// <summary>
		 /// Requires exactly two arguments. For (a b), xxxx.z142053 is bound to a and xxxx.m42054
		 /// to b. One or three arguments give theEmptyStream.
		 /// </summary>
		 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindInnerPatternArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
		 exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
		 env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.z142053, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq.xxxx.m42054, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} //call$bindInnerPatternArgs
		 /// <summary>
		 /// Re-entry point for delayed calls created with this object. Only label 0 is handled; any
		 /// other label returns null.
		 /// </summary>
		 public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call (int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
		 arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = null;
			switch (label) {
			case 0: {
				// arg is a frame produced by matchInnerPattern and is used as the starting frame
				// for the remaining-argument binding.
				flowable = bindRestArgs((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			}
			} //switch
			return flowable;

		} //call
		} //java_sql_CallableStatement_getArray
	} //namespace
