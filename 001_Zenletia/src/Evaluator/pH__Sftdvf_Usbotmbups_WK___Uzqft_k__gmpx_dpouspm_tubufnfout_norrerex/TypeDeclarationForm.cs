/*
 * Registers a special form in an environment and, when it runs, installs bootstrap bindings and
 * solver closures. CreateDefinition declares the VjStatement type and binds the functor to a new
 * instance, and the constructor binds VjStatement to that same instance. match accepts only
 * two-element compounds and binds their parts under Expression and Statement. execbody defines
 * names in a fixed order and forces each result stream before the next step, finishing with
 * TransAtom. RegisterAppendRules calls DispatchSpecialForm, which tests the head of WhileMarker
 * against a fixed chain of marker matchers and builds a Segment value whose nesting depends on the
 * first clause that matches.
 */
using System;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gmpx_dpouspm_tubufnfout_norrerex
{
	using StatementSymbols = Zenletia.Evaluator.FlowControlStatements.StatementSymbols;

	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

	/// <summary>
	/// The base is built from WhileMarker, and env, globals and type are inherited fields that the
	/// constructor fills in.
	/// </summary>
	public class TypeDeclarationForm : TypeConstructor
	{
		/// <summary>
		/// VjStatement is declared in env before the instance exists, because the constructor binds
		/// that name. The Flowable from binding functor is returned as is, and nothing here calls
		/// forceAllSolutions on it.
		/// </summary>
		public static Flowable CreateDefinition(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(StatementSymbols.VjStatement);
			return env.defineVariable(functor, new TypeDeclarationForm(env, globals));
		}

		/// <summary>
		/// Building an instance has a side effect: VjStatement in e is bound to the new object, not
		/// just recorded in the type field.
		/// </summary>
		public TypeDeclarationForm(Environment e, Globals g):base(StatementSymbols.WhileMarker)
		{
			env = e;
			globals = g;
			type = StatementSymbols.VjStatement;
			e.defineVariable(StatementSymbols.VjStatement, this);
		}

		/// <summary>
		/// Only an exact two-element compound matches. For (a b) the result is a frame with
		/// Expression bound to a and Statement bound to b. Any other length, zero included, gives
		/// the empty stream, which counts as no match.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			// Starts from the empty frame, so the frame that is returned holds exactly the two
			// bindings added below.
			Frame aux = PairFrame.nil;

			if (exp.Length() == 2)
			{
				// With a length of 2, the cdr of exp is itself a compound holding the second
				// element, so the cast on the next line holds.
				aux = aux.addBinding(new Binding(StatementSymbols.Expression, exp.car));
				exp = (Compound) exp.cdr;

				aux = aux.addBinding(new Binding(StatementSymbols.Statement, exp.car));
				exp = (Compound) exp.cdr;
				return aux;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The steps run in a fixed order. Closure index 0 comes first, then 1 and 2, then 3. Each
		/// helper's stream is forced completely before the next step, so its bindings are in place
		/// when later steps look names up.
		/// </summary>
		public override void execbody(Environment env, Globals globals)
		{
			DefineBootstrapBindings(env, globals).forceAllSolutions();
			RegisterAppendRules(env, globals).forceAllSolutions();
			env.defineVariable(StatementSymbols.TransAtom, new SolverClosure(3, env, globals));
		}

		public Flowable DefineBootstrapBindings(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(StatementSymbols.ContinueLabelName, PrimitiveProcedures.DefaultContinueLabel)).forceAllSolutions();
			return env.defineVariable(StatementSymbols.GetContinueLabel, new SolverClosure(0, env, globals));
		}

		/// <summary>
		/// EmbeddedComments is bound to the result of applying whatever is found under
		/// DollarEmbeddedComments. Its argument is DispatchSpecialForm's output combined with nil
		/// through Compound.appendFunc, and null is passed as apply's second argument. That binding
		/// is forced at once. The SetEmbeddedComments and GetEmbeddedComments closures use indices
		/// 1 and 2, and the last definition is left for the caller to force.
		/// </summary>
		public Flowable RegisterAppendRules(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(StatementSymbols.EmbeddedComments, env.lookupVariable(StatementSymbols.DollarEmbeddedComments).apply(DispatchSpecialForm(env, globals).cross(Compound.appendFunc, Compound.nil), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(StatementSymbols.SetEmbeddedComments, new SolverClosure(1, env, globals))).forceAllSolutions();
			return env.defineVariable(StatementSymbols.GetEmbeddedComments, new SolverClosure(2, env, globals));
		}

		public Flowable DispatchSpecialForm(Environment env, Globals globals)
		{
			// The value being classified is the head of WhileMarker itself, not anything passed
			// in.
			Sexp head = ((Sexp) StatementSymbols.WhileMarker).getHead();

			Flowable aux;

			// Matchers are tried in a fixed order and the first non-empty result wins, so a head
			// that could satisfy two clauses is classified by the earlier one. Each success
			// adjoins the matched frame to env before Segment is looked up, so the lookups see
			// that frame.
			if ((aux = MatchClauseOne(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) aux.getHead());
				// Worked shape: two Segment(nil) results are chained with consFunc and end in nil,
				// and Segment is applied to that two-element structure.
				return env.lookupVariable(StatementSymbols.Segment).apply(
					env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if ((aux = MatchClauseTwo(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) aux.getHead());
				// Try clause: one Segment(nil) result joined to nil, so Segment gets a one-element
				// structure.
				return env.lookupVariable(StatementSymbols.Segment).apply(
					env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
			}
			else if ((aux = MatchClauseThree(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) aux.getHead());
				// Catch clause: three Segment(nil) results chained with consFunc before the outer
				// Segment application. If and Do below build the same depth.
				return env.lookupVariable(StatementSymbols.Segment).apply(
					env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);
			}
			else if ((aux = MatchClauseFour(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) aux.getHead());
				// Finally clause: same two-element shape as clause one. Synchronized, For and
				// Switch use it too.
				return env.lookupVariable(StatementSymbols.Segment).apply(
					env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if ((aux = MatchClauseFive(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) aux.getHead());
				return env.lookupVariable(StatementSymbols.Segment).apply(
					env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if ((aux = MatchClauseSix(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) aux.getHead());
				return env.lookupVariable(StatementSymbols.Segment).apply(
					env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);
			}
			else if ((aux = MatchClauseSeven(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) aux.getHead());
				return env.lookupVariable(StatementSymbols.Segment).apply(
					env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);
			}
			else if ((aux = MatchClauseEight(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) aux.getHead());
				return env.lookupVariable(StatementSymbols.Segment).apply(
					env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if ((aux = MatchClauseNine(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) aux.getHead());
				return env.lookupVariable(StatementSymbols.Segment).apply(
					env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if ((aux = MatchClauseTen(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) aux.getHead());
				// Case clause: Segment is applied straight to nil with no nested Segment results,
				// the shallowest shape in the chain.
				return env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals);
			}
			else if ((aux = MatchClauseEleven(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) aux.getHead());
				// Class, Interface, Method and Label clauses each build the one-element shape,
				// like Try.
				return env.lookupVariable(StatementSymbols.Segment).apply(
					env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
			}
			else if ((aux = MatchClauseTwelve(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) aux.getHead());
				return env.lookupVariable(StatementSymbols.Segment).apply(
					env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
			}
			else if ((aux = MatchClauseThirteen(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) aux.getHead());
				return env.lookupVariable(StatementSymbols.Segment).apply(
					env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
			}
			else if ((aux = MatchClauseFourteen(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) aux.getHead());
				return env.lookupVariable(StatementSymbols.Segment).apply(
					env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
			}
			else if ((aux = MatchAnyExpression(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) aux.getHead());
				// MatchAnyExpression returns its frame without inspecting the head, so this branch
				// handles any head no earlier clause matched.
				return env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals);
			}
			else
			{
				// Globals.FALSE is returned rather than an empty stream when every matcher,
				// MatchAnyExpression included, returns the empty stream.
				return Globals.FALSE;
			}
		}

		/// <summary>
		/// Ignores expr, env and globals and passes the incoming frame back unchanged.
		/// </summary>
		public Flowable MatchAnyExpression(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Succeeds with cframe if expr equals LabelStatementMarker, or is a typed expression whose
		/// inner expression equals it. The &amp;&amp; short-circuit means getExpression is called
		/// only on typed expressions. The empty stream is returned only when both checks fail. The
		/// other clause matchers follow the same pattern with their own marker.
		/// </summary>
		public Flowable MatchClauseFourteen(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp(StatementSymbols.LabelStatementMarker))
				if (!(expr.typedExpressionp() && expr.getExpression().equalp(StatementSymbols.LabelStatementMarker)))
					return KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// Tests MethodDeclMarker, bare or wrapped in a typed expression, and returns cframe itself
		/// rather than a new frame.
		/// </summary>
		public Flowable MatchClauseThirteen(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp(StatementSymbols.MethodDeclMarker))
				if (!(expr.typedExpressionp() && expr.getExpression().equalp(StatementSymbols.MethodDeclMarker)))
					return KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// Tests InterfaceDeclMarker. A match adds no bindings, so only the choice of clause
		/// affects the result.
		/// </summary>
		public Flowable MatchClauseTwelve(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp(StatementSymbols.InterfaceDeclMarker))
				if (!(expr.typedExpressionp() && expr.getExpression().equalp(StatementSymbols.InterfaceDeclMarker)))
					return KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// Tests ClassDeclMarker, bare or inside a typed expression.
		/// </summary>
		public Flowable MatchClauseEleven(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp(StatementSymbols.ClassDeclMarker))
				if (!(expr.typedExpressionp() && expr.getExpression().equalp(StatementSymbols.ClassDeclMarker)))
					return KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// Tests CaseMarker. DispatchSpecialForm maps a match here to Segment applied to nil alone.
		/// </summary>
		public Flowable MatchClauseTen(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp(StatementSymbols.CaseMarker))
				if (!(expr.typedExpressionp() && expr.getExpression().equalp(StatementSymbols.CaseMarker)))
					return KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// Tests SwitchMarker, bare or wrapped.
		/// </summary>
		public Flowable MatchClauseNine(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp(StatementSymbols.SwitchMarker))
				if (!(expr.typedExpressionp() && expr.getExpression().equalp(StatementSymbols.SwitchMarker)))
					return KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// Tests ForMarker, bare or wrapped.
		/// </summary>
		public Flowable MatchClauseEight(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp(StatementSymbols.ForMarker))
				if (!(expr.typedExpressionp() && expr.getExpression().equalp(StatementSymbols.ForMarker)))
					return KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// Tests DoMarker, bare or wrapped.
		/// </summary>
		public Flowable MatchClauseSeven(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp(StatementSymbols.DoMarker))
				if (!(expr.typedExpressionp() && expr.getExpression().equalp(StatementSymbols.DoMarker)))
					return KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// Tests IfMarker, bare or wrapped.
		/// </summary>
		public Flowable MatchClauseSix(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp(StatementSymbols.IfMarker))
				if (!(expr.typedExpressionp() && expr.getExpression().equalp(StatementSymbols.IfMarker)))
					return KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// Tests SynchronizedBlockMarker, bare or wrapped.
		/// </summary>
		public Flowable MatchClauseFive(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp(StatementSymbols.SynchronizedBlockMarker))
				if (!(expr.typedExpressionp() && expr.getExpression().equalp(StatementSymbols.SynchronizedBlockMarker)))
					return KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// Tests FinallyMarker, bare or wrapped.
		/// </summary>
		public Flowable MatchClauseFour(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp(StatementSymbols.FinallyMarker))
				if (!(expr.typedExpressionp() && expr.getExpression().equalp(StatementSymbols.FinallyMarker)))
					return KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// Tests CatchMarker, bare or wrapped.
		/// </summary>
		public Flowable MatchClauseThree(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp(StatementSymbols.CatchMarker))
				if (!(expr.typedExpressionp() && expr.getExpression().equalp(StatementSymbols.CatchMarker)))
					return KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// Tests TryMarker, bare or wrapped.
		/// </summary>
		public Flowable MatchClauseTwo(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp(StatementSymbols.TryMarker))
				if (!(expr.typedExpressionp() && expr.getExpression().equalp(StatementSymbols.TryMarker)))
					return KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// Tried first by DispatchSpecialForm. It compares against WhileMarker, the same symbol the
		/// dispatched head is taken from.
		/// </summary>
		public Flowable MatchClauseOne(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp(StatementSymbols.WhileMarker))
				if (!(expr.typedExpressionp() && expr.getExpression().equalp(StatementSymbols.WhileMarker)))
					return KStream.theEmptyStream;
			return cframe;
		}

	}

}
