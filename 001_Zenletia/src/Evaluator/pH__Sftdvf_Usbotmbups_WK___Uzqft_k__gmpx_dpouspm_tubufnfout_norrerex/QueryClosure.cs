namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gmpx_dpouspm_tubufnfout_norrerex
{
	using StatementSymbols = Zenletia.Evaluator.FlowControlStatements.StatementSymbols;

	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.exceptions;
	using System;

	/// <summary>
	/// The $for statement's closures, which PatternTypeConstructor defines as QueryClosure 0 to 3
	/// (get-continue-label, set-embedded-comments, get-embedded-comments, trans) and no file of
	/// 001 held; no class of 001 reads for-init-exps, for-update-exps or %for's parts.
	/// Written from $while's twin SolverClosure: ids 0 to 2 have its shape; 0 compares
	/// continue-label-name with the value PatternTypeConstructor binds it to (ContinueLabel).
	/// Trans translates each init (map-segment of ->, then fix-for-inits-exps, the module's rule
	/// for for-inits), the condition and each update with ->, the body with
	/// put-block-statement and the comments as $while does, with this loop as the current
	/// iterative structure. The node is (%for inits... condition updates... body comments): the
	/// grammar rules read a %for as a segment of parts, then a %seq body, then the comments (a
	/// plain list among the parts is taken for a call by a later pass). Prestats of the parts
	/// are not placed (no rule shows where they go).
	/// </summary>
	public class QueryClosure:ClosureAtom
	{
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable returnFlow = null;
			switch(label)
			{
			// A label already exists, so it is reused as it stands.
			case 1 :
				returnFlow = env.lookupVariable(StatementSymbols.ContinueLabelName);
				break;
			// Creates a fresh label and stores it in ContinueLabelName.
			case 2 :
				returnFlow = env.setVariable(StatementSymbols.ContinueLabelName,env.lookupVariable(StatementSymbols.GetNewLabel).apply((Compound) Compound.nil,(Flowable) null,globals));
				break;
			}
			return returnFlow;
		}

		public Flowable BindSingleArgument(Compound exp, SymbolAtom name)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return cframe.addBinding(new Binding(name, (Flowable) exp.car));
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Saves and restores the enclosing iterative structure, flow-control stack and inside
		/// flag around the translation, as $while does.
		/// </summary>
		public Flowable RunQuery(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(StatementSymbols.OldIterativeStructure, env.lookupVariable(StatementSymbols.CurrentIterativeStructure))).forceAllSolutions();
			env.setVariable(StatementSymbols.CurrentIterativeStructure, env.lookupVariable(StatementSymbols.Self)).forceAllSolutions();
			env.setVariable(StatementSymbols.FlowControlStatsStack, env.lookupVariable(StatementSymbols.ConsSegment).apply(((Sexp) PrimitiveProcedures.IterativeMarker).cross((InternalFunction) Compound.consFunc, env.lookupVariable(StatementSymbols.FlowControlStatsStack).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals)).forceAllSolutions();
			((Sexp) env.defineVariable(StatementSymbols.OldInsideFlowControlStatement, env.lookupVariable(StatementSymbols.InsideFlowControlStatement))).forceAllSolutions();
			env.setVariable(StatementSymbols.InsideFlowControlStatement, (Flowable) Globals.TRUE).forceAllSolutions();

			((Sexp) env.defineVariable(StatementSymbols.ResultantInitExps, env.lookupVariable(StatementSymbols.FixForInitsExps).apply(env.lookupVariable(StatementSymbols.MapSegment).apply(env.lookupVariable(StatementSymbols.ArrowAtom).cross((InternalFunction) Compound.consFunc, env.lookupVariable(StatementSymbols.ForInitExps).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(StatementSymbols.ResultantCondition, env.lookupVariable(StatementSymbols.ArrowAtom).apply(env.lookupVariable(StatementSymbols.Condition).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(StatementSymbols.ResultantUpdateExps, env.lookupVariable(StatementSymbols.MapSegment).apply(env.lookupVariable(StatementSymbols.ArrowAtom).cross((InternalFunction) Compound.consFunc, env.lookupVariable(StatementSymbols.ForUpdateExps).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals))).forceAllSolutions();

			env.setVariable(StatementSymbols.InsideFlowControlStatement, env.lookupVariable(StatementSymbols.OldInsideFlowControlStatement)).forceAllSolutions();

			((Sexp) env.defineVariable(StatementSymbols.Result, env.lookupVariable(StatementSymbols.PercentFor).apply(env.lookupVariable(StatementSymbols.ResultantInitExps).cross((InternalFunction) Compound.appendFunc, env.lookupVariable(StatementSymbols.ResultantCondition).cross((InternalFunction) Compound.consFunc, env.lookupVariable(StatementSymbols.ResultantUpdateExps).cross((InternalFunction) Compound.appendFunc, env.lookupVariable(StatementSymbols.PutBlockStatement).apply(env.lookupVariable(StatementSymbols.Block).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(StatementSymbols.ArrowAtom).apply(env.lookupVariable(StatementSymbols.GetEmbeddedComments).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil))))), (Flowable) null, globals))).forceAllSolutions();

			// Pops the marker pushed at the start of this method.
			env.setVariable(StatementSymbols.FlowControlStatsStack, env.lookupVariable(StatementSymbols.SegmentRest).apply(env.lookupVariable(StatementSymbols.FlowControlStatsStack).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals)).forceAllSolutions();
			env.setVariable(StatementSymbols.CurrentIterativeStructure, env.lookupVariable(StatementSymbols.OldIterativeStructure)).forceAllSolutions();
			return env.lookupVariable(StatementSymbols.Result);
		}

		/// <summary>
		/// Stores the given comments as EmbeddedComments and returns them.
		/// </summary>
		public Flowable AssignOutput(Environment env, Globals globals)
		{
			env.setVariable(StatementSymbols.EmbeddedComments, env.lookupVariable(StatementSymbols.Comments)).forceAllSolutions();
			return env.lookupVariable(StatementSymbols.EmbeddedComments);
		}

		public Flowable SolveFirstOutput(Environment env, Globals globals)
		{
			return env.lookupVariable(StatementSymbols.EqualQuery).apply(env.lookupVariable(StatementSymbols.ContinueLabelName).cross((InternalFunction) Compound.consFunc,((Sexp) PrimitiveProcedures.ContinueLabel).cross((InternalFunction) Compound.consFunc,(Flowable) Compound.nil)),(Flowable) null,globals).flatmap((InternalFunction) new ifinternalfunction(2,1, this, env, globals));
		}

		private int closureid = 0;

		public QueryClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Ids 3 and 1 take one argument (the target language, the comments); ids 2 and 0 none.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable returnFlow = null;
			Flowable bindings = KStream.theEmptyStream;
			switch( closureid )
			{
			   case 3:
				 bindings = BindSingleArgument(args, StatementSymbols.Tl);
				 if(bindings!=KStream.theEmptyStream)
				   returnFlow = RunQuery(env.adjoin((Frame) bindings.getHead()), globals);
				 break;
			   case 2:
				 if(args==Compound.nil)
				 {
				   bindings = PairFrame.nil;
				   returnFlow = env.lookupVariable(StatementSymbols.EmbeddedComments);
				 }
				 break;
			   case 1:
				 bindings = BindSingleArgument(args, StatementSymbols.Comments);
				 if(bindings!=KStream.theEmptyStream)
				   returnFlow = AssignOutput(env.adjoin((Frame) bindings.getHead()), globals);
				 break;
			   case 0:
				 if(args==Compound.nil)
				 {
				   bindings = PairFrame.nil;
				   returnFlow = SolveFirstOutput(env.adjoin(PairFrame.nil), globals);
				 }
				 break;
			}
			if(bindings==KStream.theEmptyStream)
			{
				if(exp==StatementSymbols.CallXOperator)
					returnFlow = KStream.theEmptyStream;
				else if(exp is SymbolAtom)
					returnFlow = exp;
				else
					throw new UnknownErrorException(exp==null ? "Out of the language" : exp.ToString());
			}
			return returnFlow;
		}
	}
}
