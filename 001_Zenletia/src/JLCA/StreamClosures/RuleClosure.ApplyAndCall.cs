/*
 * RuleClosure is a closure atom whose behaviour is chosen by an integer id fixed at construction.
 * apply matches its arguments against one of four forms and gets back a stream of frames. It then
 * either runs a body in this.env adjoined with the head frame, or, when exp is
 * SymbolCatalog.z152445, flatmaps the whole stream through a continuation that comes back into
 * this class via call. call is the continuation table: each label selects a helper and unpacks a
 * state array that the creating GenericInternalFunction packed, so positions and types there must
 * match the creator exactly.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.JLCA.StreamClosures
{

	public partial class RuleClosure:ClosureAtom
	{
		/// <summary>
		/// Selects the apply branch; ids other than 0 to 3 reach default and leave exp1 null.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// env goes to the ClosureAtom base and is read back as this.env whenever a matched frame
		/// is adjoined.
		/// </summary>
		public RuleClosure(int cid, Environment env, Globals globals):base(env)
		{
			this.closureid = cid;
		}
		public  override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable exp1 = null;
			switch (closureid)
			{
				
				// When matching yields frames and exp is not the z152445 symbol, only the head
				// frame is used. With that symbol, flatmap routes the frames through call label
				// 33, which adjoins each one and runs ExecuteRuleQuery.
				case 3: 
					exp1 = EvaluateSequence2(args, this.env, globals);
					if (exp1 != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.z152445)
							return ExecuteRuleQuery(this.env.adjoin(exp1.getHead()), globals);
						else
							return exp1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 33, new object[]{globals}));
					}
					break;
				
				// Mirrors case 3, but uses EvaluateSequence and ProcessRules, and continues
				// through label 26.
				case 2: 
					exp1 = EvaluateSequence(args, this.env, globals);
					if (exp1 != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.z152445)
							return ProcessRules(this.env.adjoin(exp1.getHead()), globals);
						else
							return exp1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 26, new object[]{globals}));
					}
					break;
				
				// Cases 1 and 0 have no z152445 branch and always use only the head frame of a
				// non-empty match.
				case 1: 
					exp1 = EvaluateTwoElementForm(args, this.env, globals);
					if (exp1 != KStream.theEmptyStream)
						return ApplyRuleBody(this.env.adjoin(exp1.getHead()), globals);
					break;
				
				case 0: 
					exp1 = BindFiveFieldRecord(args, this.env, globals);
					if (exp1 != KStream.theEmptyStream)
						return EvaluateRuleDefinition(this.env.adjoin(exp1.getHead()), globals);
					break;
				default: 
					break;
				
			}
			// A failed match returns the empty stream for the z152445 symbol and any other symbol
			// unchanged. Anything else throws with exp's text, or with "Out of the language" when
			// exp is null.
			if (exp1 == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.z152445)
					return KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					return exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null?"Out of the language":exp.ToString());
			}
			// Reached when no case returned and exp1 is not the empty stream.
			return null;
		}
		/// <summary>
		/// Labels whose helpers take a Frame from the stream cast arg, for example 4, 5 and 6.
		/// Labels that read both the Sexp and the Frame from state ignore arg.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable exp = null;
			switch (label)
			{
				
				case 0: 
					return MatchOpenBracket(((Sexp) state[0]), (Frame) state[1], ((Environment) state[2]), ((Globals) state[3]));
				
				case 1: 
					return MatchCloseBracket((Sexp) state[0], (Frame) state[1], ((Environment) state[2]), ((Globals) state[3]));
				
				case 2: 
					// Labels 2, 3, 17, 18, 22, 23, 29 and 30 pass state[0].cdr, so matching
					// resumes one element past the compound captured at creation. For (a b c), the
					// helper sees (b c).
					return MatchElements(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], ((Environment) state[3]), ((Globals) state[4]));
				
				case 3: 
					return MatchSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], ((Environment) state[3]), ((Globals) state[4]));
				
				case 4: 
					return z152759(((Compound) state[0]), (Frame) arg, ((Environment) state[1]), ((Globals) state[2]));
				
				case 5: 
					return MatchSegmentSequence(((Compound) state[0]), (Compound) state[1], (Frame) arg, ((Environment) state[2]), ((Globals) state[3]));
				
				case 6: 
					return MatchSingleArgument(((Compound) state[0]), (Frame) arg, ((Environment) state[1]), ((Globals) state[2]));
				
				case 7: 
					return CheckCondition(arg, ((Environment) state[0]), ((Globals) state[1]));
				
				case 8: 
					return ReduceConditional(arg, ((Environment) state[0]), ((Globals) state[1]));
				
				case 9: 
					return MatchTypedMarker((Sexp) state[0], (Frame) state[1], ((Environment) state[2]), ((Globals) state[3]));
				
				case 10: 
					return MatchSegmentStart(((Compound) state[0]), (Frame) arg, ((Environment) state[1]), ((Globals) state[2]));
				
				case 11: 
					return MatchElseOperator((Sexp) state[0], (Frame) state[1], ((Environment) state[2]), ((Globals) state[3]));
				
				case 12: 
					return BindOperatorSegment(((Compound) state[0]), (Frame) arg, ((Environment) state[1]), ((Globals) state[2]));
				
				case 13: 
					return MatchElseMarker((Sexp) state[0], (Frame) state[1], ((Environment) state[2]), ((Globals) state[3]));
				
				case 14: 
					return BindClauseSegment(((Compound) state[0]), (Frame) arg, ((Environment) state[1]), ((Globals) state[2]));
				
				case 15: 
					return FilterFrameOnKeywordC((Sexp) state[0], (Frame) state[1], ((Environment) state[2]), ((Globals) state[3]));
				
				case 16: 
					return FilterFrameOnKeywordB((Sexp) state[0], (Frame) state[1], ((Environment) state[2]), ((Globals) state[3]));
				
				case 17: 
					return InterleaveKeywordSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], ((Environment) state[3]), ((Globals) state[4]));
				
				case 18: 
					return InterleaveSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], ((Environment) state[3]), ((Globals) state[4]));
				
				case 19: 
					return ProcessSegmentEntry(((Compound) state[0]), (Frame) arg, ((Environment) state[1]), ((Globals) state[2]));
				
				case 20: 
					return FilterFrameOnKeyword((Sexp) state[0], (Frame) state[1], ((Environment) state[2]), ((Globals) state[3]));
				
				case 21: 
					return MatchAlternativeOne((Sexp) state[0], (Frame) state[1], ((Environment) state[2]), ((Globals) state[3]));
				
				case 22: 
					return InterleaveTail(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], ((Environment) state[3]), ((Globals) state[4]));
				
				case 23: 
					return InterleaveSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], ((Environment) state[3]), ((Globals) state[4]));
				
				case 24: 
					return EvaluateSegments(((Compound) state[0]), (Frame) arg, ((Environment) state[1]), ((Globals) state[2]));
				
				case 25: 
					return EvaluateSingle(((Compound) state[0]), (Frame) arg, ((Environment) state[1]), ((Globals) state[2]));
				
				case 26: 
					// Labels 26 and 33 are apply's flatmap continuations, so state holds only
					// globals. The adjoined environment is stored in the static
					// InternalFunction.addjoinresult before use, so that field holds the most
					// recent one.
					InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
					return ProcessRules(InternalFunction.addjoinresult, ((Globals) state[0]));
				
				case 27: 
					return MatchThirdKeyword((Sexp) state[0], (Frame) state[1], ((Environment) state[2]), ((Globals) state[3]));
				
				case 28: 
					return MatchFirstKeyword((Sexp) state[0], (Frame) state[1], ((Environment) state[2]), ((Globals) state[3]));
				
				case 29: 
					return InterleaveTail2(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], ((Environment) state[3]), ((Globals) state[4]));
				
				case 30: 
					return InterleaveSegments2(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], ((Environment) state[3]), ((Globals) state[4]));
				
				case 31: 
					return EvaluateSegment(((Compound) state[0]), (Frame) arg, ((Environment) state[1]), ((Globals) state[2]));
				
				case 32: 
					return EvaluateSingleForm(((Compound) state[0]), (Frame) arg, ((Environment) state[1]), ((Globals) state[2]));
				
				case 33: 
					InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
					return ExecuteRuleQuery(InternalFunction.addjoinresult, ((Globals) state[0]));
				
				default: 
					// Unknown labels return exp, which is still null.
					return exp;
				
			}
		}
	}
}
