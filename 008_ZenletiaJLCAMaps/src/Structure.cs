/*
 * Three closures each rewrite one argument expression into a result built by closures found in the
 * environment. Each apply binds its arguments under Args and passes the extended environment to
 * Evaluate. Evaluate tries MatchPattern on the head of Args and, on a match, adjoins the returned
 * frame and calls Rewrite. Otherwise it tries MatchDefault and yields an empty compound on a
 * match, or Globals.FALSE when neither match succeeds. Rewrite reads variables bound by the
 * caller's environment and by the match frame, so it only works after that frame has been
 * adjoined.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using MapSymbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.MapSymbols;

namespace Zenletia.JLCA.Maps {
	/// <summary>
	/// Builds a wrapped source together with the LvItem constant; its MatchPattern adds no bindings
	/// of its own.
	/// </summary>
	public class com_ms_win32_LVITEM : ClosureAtom {
		public com_ms_win32_LVITEM(Environment env) : base(env) {}
		// Normal Type Evaluation
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			// Binds the incoming argument list to Args in an environment extended from the one
			// captured at construction, so Evaluate can look it up by name.
			Environment extenv = MUtils.mmpat(MapSymbols.Variables.Args, args, env);
			return Evaluate(extenv, globals);
		}
		/// <summary>
		/// Success of each matcher is tested by reference comparison against the empty stream, and
		/// the first matcher to succeed decides the result.
		/// </summary>
		public Flowable Evaluate(Environment env, Globals globals) {
			Sexp l_tkn_800_lab = env.lookupVariable(MapSymbols.Variables.Args).getHead();
			Flowable tmp_171_ = null;
			Frame cframe_42 = PairFrame.nil;
			// The match result's head is cast to a Frame and adjoined, so bindings made during
			// matching become visible to Rewrite.
			if ((tmp_171_ = MatchPattern(l_tkn_800_lab, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)(object)tmp_171_.getHead());
				return Rewrite(env, globals);
			}
			// Reached only when MatchPattern returns the empty stream. The adjoined frame is not
			// used afterwards because the result is a fixed empty compound.
			if ((tmp_171_ = MatchDefault(l_tkn_800_lab, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)(object)tmp_171_.getHead());
				return Compound.nil;
			}
			// Neither matcher produced a frame.
			return Globals.FALSE;
		}
		public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
		public Flowable Rewrite(Environment env, Globals globals) {
			// Action is called with ActionArgument as its argument list, and all solutions are
			// forced so its effects happen before Build runs. Its result is discarded.
			env.lookupVariable(MapSymbols.Variables.Action).apply(env.lookupVariable(MapSymbols.Variables.ActionArgument).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).forceAllSolutions();
			// Source is called with no arguments and Wrap is applied to its result. Build then
			// receives a two-element list: the wrapped value followed by the LvItem constant.
			return env.lookupVariable(MapSymbols.Variables.Build).apply(env.lookupVariable(MapSymbols.Variables.Wrap).apply(env.lookupVariable(MapSymbols.Variables.Source).apply(Compound.nil, (Flowable)null, globals).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, ((Sexp)MapSymbols.Constants.LvItem).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
		}
		public Flowable MatchPattern(Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
	}
	/// <summary>
	/// Matches a field-access expression and rebuilds it from its target and the CchTextMax
	/// constant.
	/// </summary>
	public class com_ms_win32_LVITEM_cchTextMax : ClosureAtom {
		public com_ms_win32_LVITEM_cchTextMax(Environment env) : base(env) {}
		// Normal Type Evaluation
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment extenv = MUtils.mmpat(MapSymbols.Variables.Args, args, env);
			return Evaluate(extenv, globals);
		}
		public Flowable Evaluate(Environment env, Globals globals) {
			Sexp l_tkn_800_lab = env.lookupVariable(MapSymbols.Variables.Args).getHead();
			Flowable tmp_899_ = null;
			Frame cframe_42 = PairFrame.nil;
			if ((tmp_899_ = MatchPattern(l_tkn_800_lab, cframe_42, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)(object)tmp_899_.getHead());
				return Rewrite(env, globals);
			}
			if ((tmp_899_ = MatchDefault(l_tkn_800_lab, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)(object)tmp_899_.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
		public Flowable Rewrite(Environment env, Globals globals) {
			env.lookupVariable(MapSymbols.Variables.Action).apply(env.lookupVariable(MapSymbols.Variables.ActionArgument).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).forceAllSolutions();
			// Target comes from the frame bound by MatchArguments. The accessed target is passed
			// to Build together with the CchTextMax constant.
			return env.lookupVariable(MapSymbols.Variables.Build).apply(env.lookupVariable(MapSymbols.Variables.Access).apply(env.lookupVariable(MapSymbols.Variables.Target).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, ((Sexp)MapSymbols.Constants.CchTextMax).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
		}
		public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// The expression must have the FieldAccess functor. A null from the check means no
			// match, and only the arguments after the functor are passed on.
			if((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MapSymbols.Variables.FieldAccess)) != null)
				return MatchArguments(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Exactly two arguments are required. For example, (FieldAccess x y) binds Target to x
			// and Member to y, while one argument or three arguments give the empty stream.
			if (exp.Length() == 2) {	
				cframe = cframe.addBinding(new Binding(MapSymbols.Variables.Target, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MapSymbols.Variables.Member, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Works the same way as the cchTextMax closure but finishes with the IImage constant.
	/// </summary>
	public class com_ms_win32_LVITEM_iImage : ClosureAtom {
		public com_ms_win32_LVITEM_iImage(Environment env) : base(env) {}
		// Normal Type Evaluation
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment extenv = MUtils.mmpat(MapSymbols.Variables.Args, args, env);
			return Evaluate(extenv, globals);
		}
		public Flowable Evaluate(Environment env, Globals globals) {
			Sexp l_tkn_800_lab = env.lookupVariable(MapSymbols.Variables.Args).getHead();
			Flowable tmp_956_ = null;
			Frame cframe_42 = PairFrame.nil;
			if ((tmp_956_ = MatchPattern(l_tkn_800_lab, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)(object)tmp_956_.getHead());
				return Rewrite(env, globals);
			}
			if ((tmp_956_ = MatchDefault(l_tkn_800_lab, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)(object)tmp_956_.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
		public Flowable Rewrite(Environment env, Globals globals) {
			env.lookupVariable(MapSymbols.Variables.Action).apply(env.lookupVariable(MapSymbols.Variables.ActionArgument).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).forceAllSolutions();
			// Build receives the accessed Target followed by the IImage constant.
			return env.lookupVariable(MapSymbols.Variables.Build).apply(env.lookupVariable(MapSymbols.Variables.Access).apply(env.lookupVariable(MapSymbols.Variables.Target).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, ((Sexp)MapSymbols.Constants.IImage).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals);
		}
		public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Returns the empty stream unless the expression has the FieldAccess functor.
			if((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MapSymbols.Variables.FieldAccess)) != null)
				return MatchArguments(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			// As in the other field closure, the first of the two arguments becomes Target and the
			// second becomes Member.
			if (exp.Length() == 2) {	
				cframe = cframe.addBinding(new Binding(MapSymbols.Variables.Target, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MapSymbols.Variables.Member, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
