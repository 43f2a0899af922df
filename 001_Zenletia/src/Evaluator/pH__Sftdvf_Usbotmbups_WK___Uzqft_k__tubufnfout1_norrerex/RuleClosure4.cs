/*
 * Implements four rule bodies of one closure type, picked by the id given at construction. apply
 * checks the argument list's shape, binds its elements in a fresh frame, adjoins that frame to the
 * captured environment and runs the matching body. Bodies call closures looked up by symbol, build
 * argument lists with cross against consFunc and nil, and force each side-effecting step with
 * forceAllSolutions before the next. Conditional branches go through ifinternalfunction, which
 * calls back into ifmethod with one of two numeric labels.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex
{
	public class RuleClosure4:ClosureAtom
	{
		/// <summary>
		/// Continuation target for ifinternalfunction: each label pair passed there (2523/2524,
		/// 2491/2492, 2489/2490) names the two branches of one test; an unknown label returns null.
		/// </summary>
		override public Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			switch (label)
			{
				
				case 2523: 
					result = env.lookupVariable(TransformSymbols.Segment).apply(Compound.nil, null, globals);
					break;
				
				case 2524: 
					result = ResolveGoal(env, globals);
					break;
				
				case 2491: 
					result = EvaluateWithHandler(env, globals);
					break;
				
				case 2492: 
					// Applies the Throw closure to the quoted CancelMigration symbol as its single
					// argument, the one-element list being built by consing onto nil.
					result = env.lookupVariable(TransformSymbols.Throw).apply((new QuotedAtom(TransformSymbols.CancelMigration)).cross(Compound.consFunc, Compound.nil), null, globals);
					break;
				
				case 2489: 
					result = Globals.TRUE;
					break;
				
				case 2490: 
					result = AssertAndFetch(env, globals);
					break;
				}
			return result;
		}
		/// <summary> Return an stream with a solution if exp match
		/// 
		/// </summary>
		/// <param name="exp">The Sexp to match
		/// </param>
		/// <returns> Flowable with the bindings or EmptyStream if it has not matched
		/// </returns>
		public  Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			
			// Exactly two elements are required: for (a b), AreNotEmpty binds to a and BlankLines
			// to b; (a) or (a b c) yield the empty stream.
			if (exp.Length() == 2)
			{
				
				frame = frame.addBinding(new Binding(TransformSymbols.AreNotEmpty, exp.car));
				exp = exp.cdr;
				
				frame = frame.addBinding(new Binding(TransformSymbols.BlankLines, exp.car));
				exp = exp.cdr;
				return frame;
			}
			return KStream.theEmptyStream;
		}
		public  Flowable ExpandGoal(Environment env, Globals globals)
		{
			// Branches on the AreNotEmpty value: label 2524 resolves against BlankLines, label
			// 2523 calls Segment with no arguments.
			return env.lookupVariable(TransformSymbols.AreNotEmpty).flatmap(new ifinternalfunction(2524, 2523, this, env, globals));
		}
		public  Flowable ResolveGoal(Environment env, Globals globals)
		{
			Sexp top;
			
			top = env.lookupVariable(TransformSymbols.BlankLines).getHead();
			
			Flowable result;
			
			Frame frame = PairFrame.nil;
			// A segment head gets its contents bound under Contents in an adjoined environment,
			// and the BlankLines value is returned as is.
			if ((result = MatchSegment(top, frame, env, globals)) != KStream.theEmptyStream)
			{
				
				env = env.adjoin((Frame) result.getHead());
				return env.lookupVariable(TransformSymbols.BlankLines);
			}
			else if ((result = KeepFrame(top, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				
				env = env.adjoin((Frame) result.getHead());
				// Otherwise the whole BlankLines value is passed as the sole argument to Segment.
				return env.lookupVariable(TransformSymbols.Segment).apply(env.lookupVariable(TransformSymbols.BlankLines).cross(Compound.consFunc, Compound.nil), null, globals);
				
			}
			return Globals.FALSE;
		}
		public  Flowable KeepFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		// this function is the handler for the pather.
		public  Flowable MatchSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Non-segment expressions produce the empty stream, which sends ResolveGoal on to its
			// KeepFrame branch.
			if (exp is SegmentAtom)
				return MatchSegmentBody(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public  Flowable MatchSegmentBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}
		public  Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The new SegmentAtom wraps the segment's body with a nil tail, and the extended frame
			// is what the caller receives.
			cframe = cframe.addBinding(new Binding(TransformSymbols.Contents, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		/// <summary> Return an stream with a solution if exp match
		/// 
		/// </summary>
		/// <param name="exp">The Sexp to match
		/// </param>
		/// <returns> Flowable with the bindings or EmptyStream if it has not matched
		/// </returns>
		public  Flowable BindLoneElement(Compound exp, Environment env, Globals globals)
		{
			Frame res = PairFrame.nil;
			
			// Matches a list of exactly one element, binding it to Stat: (s) binds s, while () or
			// (s t) give the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				
				res = res.addBinding(new Binding(TransformSymbols.Stat, exp.car));
				return res;
			}
			return KStream.theEmptyStream;
		}
		public  Flowable RegisterRule(Environment env, Globals globals)
		{
			// Opens a block on StatementsControl, processes Stat into Result, then closes the
			// block, so the processing sits between open and close and Result is read after the
			// close.
			MUtils.theexecuting(new Compound(TransformSymbols.InitNewBlock, Compound.nil), env.lookupVariable(TransformSymbols.StatementsControl)).apply(Compound.nil, null, globals).forceAllSolutions();
			
			// Setear en el environment los valores
			env.defineVariable(TransformSymbols.Result, env.lookupVariable(TransformSymbols.ProcessStatementFromBlock).apply(env.lookupVariable(TransformSymbols.Stat).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
			
			MUtils.theexecuting(new Compound(TransformSymbols.CloseBlock, Compound.nil), env.lookupVariable(TransformSymbols.StatementsControl)).apply(Compound.nil, null, globals).forceAllSolutions();
			return env.lookupVariable(TransformSymbols.Result);
		}
		/// <summary> Return an stream with a solution if exp match
		/// 
		/// </summary>
		/// <param name="exp">The Sexp to match
		/// </param>
		/// <returns> Flowable with the bindings or EmptyStream if it has not matched
		/// </returns>
		public  Flowable BindSingleElement(Compound exp, Environment env, Globals globals)
		{
			Frame res = PairFrame.nil;
			
			// Same one-element check as BindLoneElement, also binding Stat; used for id 0 rather
			// than id 2.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				
				res = res.addBinding(new Binding(TransformSymbols.Stat, exp.car));
				return res;
			}
			return KStream.theEmptyStream;
		}
		public  Flowable RunQuery(Environment env, Globals globals)
		{
			// Compares the flag from RsGetExitFlag with OneAtom; label 2492 throws
			// CancelMigration, while 2491 saves the current statement and compiles it under a
			// handler.
			return env.lookupVariable(TransformSymbols.IsEqual).apply(env.lookupVariable(TransformSymbols.RsGetExitFlag).apply(Compound.nil, null, globals).cross(Compound.consFunc, MigrationAtoms.OneAtom.cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(2492, 2491, this, env, globals));
		}
		public  Flowable EvaluateWithHandler(Environment env, Globals globals)
		{
			// Saves CurrentStatement under OldCurrentStatement so CompileRule can restore it after
			// overwriting it with Stat.
			env.defineVariable(TransformSymbols.OldCurrentStatement, env.lookupVariable(TransformSymbols.CurrentStatement)).forceAllSolutions();
			return EvaluateGuarded(env, globals);
		}
		public  Flowable EvaluateGuarded(Environment env, Globals globals)
		{
			
			Flowable res;
			
			try
			{
				res = CompileRule(env, globals);
			}
			catch (UserThrownKablokException ex)
			{
				// BindThrownType adds an Excep binding to an empty frame and returns that frame,
				// and this comparison decides whether the exception is handled or rethrown.
				if (BindThrownType(ex.type, PairFrame.nil, env, globals) == KStream.theEmptyStream)
					throw ex;
				
				// Handled exceptions are passed, together with a new id-1 closure over the same
				// environment, to KCatchInternalFunction via flatmap.
				res = new RuleClosure4(1, env, globals).flatmap(new KCatchInternalFunction(ex, globals));
			}
			return res;
		}
		/// <summary> Return an stream with a solution if exp match
		/// 
		/// </summary>
		/// <param name="exp">The Sexp to match
		/// </param>
		/// <returns> Flowable with the bindings or EmptyStream if it has not matched
		/// </returns>
		public  Flowable BindSingleGoal(Compound exp, Environment env, Globals globals)
		{
			Frame res = PairFrame.nil;
			
			// One-element argument lists bind their element to E for AssertClause.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				
				res = res.addBinding(new Binding(TransformSymbols.E, exp.car));
				return res;
			}
			return KStream.theEmptyStream;
		}
		public  Flowable AssertClause(Environment env, Globals globals)
		{
			env.lookupVariable(TransformSymbols.WriteDebug).apply(env.lookupVariable(TransformSymbols.E).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Tests whether E equals the quoted CancelMigration: label 2490 logs a cancellation
			// message and applies Throw to E, 2489 yields TRUE; the test is forced ahead of the
			// message and warning below.
			env.lookupVariable(TransformSymbols.IsEqual).apply(env.lookupVariable(TransformSymbols.E).cross(Compound.consFunc, (new QuotedAtom(TransformSymbols.CancelMigration)).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(2490, 2489, this, env, globals)).forceAllSolutions();
			env.lookupVariable(TransformSymbols.WriteDebug).apply(MigrationAtoms.UntranslatedStatementMessage.cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(TransformSymbols.PrintWarning).apply(env.lookupVariable(TransformSymbols.LogmUntranslatedStatement1153).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		public  Flowable AssertAndFetch(Environment env, Globals globals)
		{
			env.lookupVariable(TransformSymbols.WriteDebug).apply(MigrationAtoms.ExpressionCanceledMessage.cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(TransformSymbols.Throw).apply(env.lookupVariable(TransformSymbols.E).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		public  Flowable CompileRule(Environment env, Globals globals)
		{
			// Sets CurrentStatement to Stat for the duration of the call chain below.
			env.setVariable(TransformSymbols.CurrentStatement, env.lookupVariable(TransformSymbols.Stat)).forceAllSolutions();
			// Stat is passed through Arrow, that result to the ApplyChanges message of
			// StatementsControl, and that result to CorrectStatement; the final value is stored in
			// Result.
			env.defineVariable(TransformSymbols.Result, env.lookupVariable(TransformSymbols.CorrectStatement).apply(MUtils.theexecuting(new Compound(TransformSymbols.ApplyChanges, Compound.nil), env.lookupVariable(TransformSymbols.StatementsControl)).apply(env.lookupVariable(TransformSymbols.Arrow).apply(env.lookupVariable(TransformSymbols.Stat).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
			env.setVariable(TransformSymbols.CurrentStatement, env.lookupVariable(TransformSymbols.OldCurrentStatement)).forceAllSolutions();
			return env.lookupVariable(TransformSymbols.Result);
		}
		public  Flowable BindThrownType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result;
			
			
			cframe = cframe.addBinding(new Binding(TransformSymbols.Excep, exp));
			result = cframe;
			
			return result;
		}
		private int closureid = 0;
		public RuleClosure4(int cid, Environment env, Globals globals):base(env)
		{
			this.closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable finalres = null;
			Flowable matrix = null;
			// Ids map to binder/body pairs: 0 single element/RunQuery, 1 single goal/AssertClause,
			// 2 lone element/RegisterRule, 3 two arguments/ExpandGoal.
			switch (closureid)
			{
				
				case 1: 
					matrix = BindSingleGoal(args, env, globals);
					if (matrix != KStream.theEmptyStream)
						finalres = AssertClause(env.adjoin((Frame) matrix.getHead()), globals);
					break;
				
				case 3: 
					matrix = BindTwoArguments(args, env, globals);
					if (matrix != KStream.theEmptyStream)
						finalres = ExpandGoal(env.adjoin((Frame) matrix.getHead()), globals);
					break;
				
				case 2: 
					matrix = BindLoneElement(args, env, globals);
					if (matrix != KStream.theEmptyStream)
						finalres = RegisterRule(env.adjoin((Frame) matrix.getHead()), globals);
					break;
				
				case 0: 
					matrix = BindSingleElement(args, env, globals);
					if (matrix != KStream.theEmptyStream)
						finalres = RunQuery(env.adjoin((Frame) matrix.getHead()), globals);
					break;
				}
			// On a failed shape check, exp decides the outcome: the CallXOperator sentinel,
			// compared by reference, yields the empty stream, another symbol is returned
			// unchanged, and anything else raises UnknownErrorException.
			if (matrix == KStream.theEmptyStream)
			{
				if ((object) exp == (object) TransformSymbols.CallXOperator)
					return KStream.theEmptyStream;
				else if ((object) exp is SymbolAtom)
					return exp;
				else
					throw new UnknownErrorException((exp == null) ? "Out of the language" : exp.ToString());
			}
			// For an id outside 0 to 3, matrix stays null, the fallback is skipped and null is
			// returned.
			return finalres;
		}
	}
}
