/*
 * A closure atom for flow-control statements that, depending on the id it was built with, stores a
 * comment value, reads it back, or rewrites a case clause so that its embedded comment segments
 * are reordered. apply first matches the argument list for the chosen clause into a frame. It then
 * extends the closure's environment with that frame and runs the clause body, which calls
 * procedures looked up by symbol in that environment. Clauses 0 and 1 meet through the
 * EmbeddedComments variable, which 0 sets and 1 looks up. When a match fails, apply falls back to
 * the expression it was given.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gmpx_dpouspm_tubufnfout_norrerex
{
	using StatementSymbols = Zenletia.Evaluator.FlowControlStatements.StatementSymbols;
	/// <summary>
	/// Every clause body runs in an extension of the env passed to the ClosureAtom base, not in the
	/// caller's environment.
	/// </summary>
	public  class ClauseClosure
		:ClosureAtom
	{
		//
		// LamdaRule contructor
		//
		private int closureid = 0;
		/// <summary>
		/// cid is stored in closureid and fixes the clause for the closure's lifetime; globals is
		/// not kept, since apply receives its own.
		/// </summary>
		public ClauseClosure(
			int cid,
			Environment env,
			Globals globals)
			: base(env)
		{
			closureid = cid;
		}
		
		///<summary>
		/// Apply this closure to the given arguments.
		/// @param args
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// result stays null unless a clause body runs or the fallback assigns it; an id other
			// than 0 to 3 also leaves input null, which skips the fallback and returns null.
			Flowable result = null;
			Flowable input = null;
			
			
			// closureid selects which clause this closure runs. 0 stores comments, 1 reads them
			// back, 2 rewrites a case label for the C# target, 3 for the vb7 one.
			switch (closureid)
			{
				
				case 2 : 
					// The frame returned on success binds nothing, so the body sees only the
					// closure environment's variables, such as S1, S2 and S3.
					input = MatchCSharpTarget(args, StatementSymbols.CSharp, env, globals);
					if (input != KStream.theEmptyStream)
						result = RewriteCaseComments(env.adjoin((Frame) input.getHead()), globals);
					break;
				
				// The vb7 trans, a second clause as the operators module gives its rules: the
				// csharp one, with the language its matcher's parameter (nothing shows a vb7 form
				// of its own; the vb7 switch's use-gotos-for-cases-vb takes the same case nodes).
				case 3 : 
					input = MatchCSharpTarget(args, StatementSymbols.Vb7, env, globals);
					if (input != KStream.theEmptyStream)
						result = RewriteCaseComments(env.adjoin((Frame) input.getHead()), globals);
					break;
				
				case 1 : 
					// This clause accepts no arguments; any argument list makes input the empty
					// stream and leads to the fallback.
					if (args == Compound.nil)
					{
						// PairFrame.nil acts as an empty match; its head is cast to Frame and
						// adjoined like the matched frames of the other cases.
						input = PairFrame.nil;
						result = LookupEmbeddedComments(env.adjoin((Frame) input.getHead()), globals);
					}
					else
						input = KStream.theEmptyStream;
					break;
				
				case 0 : 
					// For example, a call with one list argument stores that list, while zero or
					// two arguments fail the match.
					input = MatchCommentsArgument(args, env, globals);
					if (input != KStream.theEmptyStream)
						result = StoreEmbeddedComments(env.adjoin((Frame) input.getHead()), globals);
					break;
				
			}
			// A failed match is not an error by itself: a CallXOperator expression yields the
			// empty stream, a symbol returns itself, and anything else, including null, raises
			// UnknownErrorException.
			if (input == KStream.theEmptyStream)
				if (exp == StatementSymbols.CallXOperator)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());
			
			return result;
		}
		
		/// <summary>
		/// Returns cframe extended with XAtom bound to expr; env and globals are not consulted.
		/// </summary>
		public Flowable BindXAtom(
			Sexp expr,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			cframe = cframe.addBinding(new Binding(StatementSymbols.XAtom, expr));
			return cframe;
		}
		
		/// <summary>
		/// Accepts exactly one argument, compared with language first directly and then through a
		/// typed expression's inner expression.
		/// </summary>
		public Flowable MatchCSharpTarget(
			Compound exp,
			SymbolAtom language,
			Environment env,
			Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			// A non-nil exp whose cdr is nil is a one-element list; the empty list or a longer
			// list returns the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				if (!exp.car.equalp(language))
					if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(language))
						return KStream.theEmptyStream;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Defines four variables in order, forcing each with forceAllSolutions before the next,
		/// because later definitions look up earlier ones. DefaultSegmentIndex is SegmentLength
		/// applied to S1. The comment segments are split at that index: SegmentNthFirst up to it is
		/// joined by AppendSegment with SegmentNthRest from the index plus IndexOffset. Then a
		/// Segment of the element SegmentRef finds at the index is appended last, and
		/// DollarEmbeddedComments wraps the result as CorrectedEmbeddedComments.
		/// </summary>
		public Flowable RewriteCaseComments(
			Environment env,
			Globals globals)
		{
			((Sexp) env.defineVariable(StatementSymbols.DefaultSegmentIndex,
				env.lookupVariable(StatementSymbols.SegmentLength).apply(
					env.lookupVariable(StatementSymbols.S1Atom).cross(Compound.consFunc, Compound.nil),
					null, globals))).forceAllSolutions();
			
			((Sexp) env.defineVariable(StatementSymbols.EmbeddedCommentsSegments,
				GetEmbeddedCommentsSegments(env, globals))).forceAllSolutions();
			
			((Sexp) env.defineVariable(StatementSymbols.CorrectedEmbeddedComments,
				env.lookupVariable(StatementSymbols.DollarEmbeddedComments).apply(
					env.lookupVariable(StatementSymbols.AppendSegment).apply(
						env.lookupVariable(StatementSymbols.AppendSegment).apply(
							env.lookupVariable(StatementSymbols.SegmentNthFirst).apply(
								env.lookupVariable(StatementSymbols.DefaultSegmentIndex).cross(Compound.consFunc,
									env.lookupVariable(StatementSymbols.EmbeddedCommentsSegments).cross(Compound.consFunc, Compound.nil)),
								null, globals).cross(Compound.consFunc,
								env.lookupVariable(StatementSymbols.SegmentNthRest).apply(
									env.lookupVariable(StatementSymbols.PlusAtom).apply(
										env.lookupVariable(StatementSymbols.DefaultSegmentIndex).cross(Compound.consFunc,
											PrimitiveProcedures.IndexOffset.cross(Compound.consFunc, Compound.nil)),
										null, globals).cross(Compound.consFunc,
										env.lookupVariable(StatementSymbols.EmbeddedCommentsSegments).cross(Compound.consFunc, Compound.nil)),
									null, globals).cross(Compound.consFunc, Compound.nil)),
							null, globals).cross(Compound.consFunc,
							env.lookupVariable(StatementSymbols.Segment).apply(
								env.lookupVariable(StatementSymbols.SegmentRef).apply(
									env.lookupVariable(StatementSymbols.DefaultSegmentIndex).cross(Compound.consFunc,
										env.lookupVariable(StatementSymbols.EmbeddedCommentsSegments).cross(Compound.consFunc, Compound.nil)),
									null, globals).cross(Compound.consFunc, Compound.nil),
								null, globals).cross(Compound.consFunc, Compound.nil)),
						null, globals).cross(Compound.appendFunc, Compound.nil),
					null, globals))).forceAllSolutions();
			
			((Sexp) env.defineVariable(StatementSymbols.CorrectedCase,
				env.lookupVariable(StatementSymbols.CaseMarker).apply(
					env.lookupVariable(StatementSymbols.S1Atom).cross(Compound.appendFunc,
						env.lookupVariable(StatementSymbols.S2Atom).cross(Compound.consFunc,
							env.lookupVariable(StatementSymbols.S3Atom).cross(Compound.appendFunc,
								env.lookupVariable(StatementSymbols.DefaultMarker).apply(Compound.nil, null, globals).cross(Compound.consFunc,
									env.lookupVariable(StatementSymbols.Expression).cross(Compound.consFunc,
										env.lookupVariable(StatementSymbols.CorrectedEmbeddedComments).cross(Compound.consFunc, Compound.nil)))))),
					null, globals))).forceAllSolutions();
			
			// CorrectedCase is CaseMarker applied to S1 and S3 spliced in by appendFunc, with S2,
			// a fresh DefaultMarker, Expression and CorrectedEmbeddedComments added by consFunc;
			// the clause returns ArrowAtom applied to it.
			return env.lookupVariable(StatementSymbols.ArrowAtom).apply(
				env.lookupVariable(StatementSymbols.CorrectedCase).cross(Compound.consFunc, Compound.nil),
				null, globals);
		}
		
		/// <summary>
		/// Passes the same list as both the segment and iseg, so EmbComSegments ends up bound to
		/// the whole argument list.
		/// </summary>
		public Flowable MatchCommentsSegment(
			Compound exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			return BindCommentsSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable GetEmbeddedCommentsSegments(
			Environment env,
			Globals globals)
		{
			// Calls GetEmbeddedComments with no arguments and takes the first value of its result
			// stream.
			Sexp addr = env.lookupVariable(StatementSymbols.GetEmbeddedComments).apply(Compound.nil, null, globals).getHead();
			Flowable tail;
			Frame cframe = PairFrame.nil;
			
			// A value with the DollarEmbeddedComments functor has its arguments wrapped as a
			// segment and returned through Segment, spliced by appendFunc; any other value is
			// bound to XAtom and read straight back.
			if ((tail = MatchDollarEmbeddedComments(addr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) tail.getHead());
				return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.EmbComSegments).cross(Compound.appendFunc, Compound.nil), null, globals);
			}
			else if ((tail = BindXAtom(addr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) tail.getHead());
				return env.lookupVariable(StatementSymbols.XAtom);
			}
			return Globals.FALSE;
		}
		
		public Flowable MatchDollarEmbeddedComments(
			Sexp exp,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			// wfeFunctorCheckExpression returns null when the functor differs; otherwise the
			// returned expression's cdr holds the arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, StatementSymbols.DollarEmbeddedComments)) != null)
				return MatchCommentsSegment(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable BindCommentsSegment(
			Compound exp,
			Compound iseg,
			Frame cframe,
			Environment env,
			Globals globals)
		{
			// The whole argument list becomes one SegmentAtom with an empty tail.
			cframe = cframe.addBinding(new Binding(StatementSymbols.EmbComSegments, (new SegmentAtom(exp, Compound.nil))));
			
			return cframe;
		}
		
		/// <summary>
		/// Returns whatever EmbeddedComments holds as seen from this environment, which is the
		/// value clause 0 last set.
		/// </summary>
		public Flowable LookupEmbeddedComments(
			Environment env,
			Globals globals)
		{
			return env.lookupVariable(StatementSymbols.EmbeddedComments);
		}
		
		public Flowable MatchCommentsArgument(
			Compound exp,
			Environment env,
			Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Binds Comments to the sole argument; the empty list or more than one argument
			// returns the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(StatementSymbols.Comments, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable StoreEmbeddedComments(
			Environment env,
			Globals globals)
		{
			// The assignment is forced before the lookup, so the stored value is what the clause
			// returns.
			env.setVariable(StatementSymbols.EmbeddedComments, env.lookupVariable(StatementSymbols.Comments)).forceAllSolutions();
			return env.lookupVariable(StatementSymbols.EmbeddedComments);
		}
	}
}
