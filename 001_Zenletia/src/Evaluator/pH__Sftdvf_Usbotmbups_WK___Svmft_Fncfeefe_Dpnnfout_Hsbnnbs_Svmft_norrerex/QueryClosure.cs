/*
 * Implements a closure with four alternative rule sets, chosen by the id given at construction.
 * apply matches the argument list against the chosen set's pattern through a chain of Match and
 * Bind helpers. Each helper returns an extended frame, or the empty stream on mismatch. A matching
 * frame is adjoined to the closure's environment, and a body method then builds and applies new
 * calls from the bound variables. Deferred work re-enters through call, whose labels resume a
 * segment search or run a body for each further frame, and through ifmethod.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Fncfeefe_Dpnnfout_Hsbnnbs_Svmft_norrerex
{
	/// <summary>
	/// Each instance serves one rule set; the inherited env is the environment that each matching
	/// frame is adjoined to.
	/// </summary>
	public class QueryClosure : ClosureAtom
	{
		/// <summary>
		/// Callback entry for the ifinternalfunction built in ExpandSolutions: label 3643 runs
		/// EvaluateGoals and label 3644 yields the value bound to z143555; any other label returns
		/// null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			
			switch (label)
			{
				case 3643:
					result = EvaluateGoals(env, globals);
					break;
				case 3644:
					result = env.lookupVariable(Symbols.z143555);
					break;
			}
			
			return result;
		}
		
		/// <summary>
		/// Selects the rule set apply runs, 0 to 3; with any other id test stays null and apply
		/// returns null.
		/// </summary>
		private int closureid = 0;
		
		/// <summary>
		/// Only cid is kept here; env goes to the base class, where call and apply read it.
		/// </summary>
		public QueryClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Resumes deferred work: labels 0 and 2 come from the GenericPromise objects made in
		/// CollectSegments and SearchSegments, labels 1, 3 and 4 from apply's flatmap over all
		/// matching frames, and label 5 from EvaluateGoals' flatmap over goal lists.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				// state holds the cell where the last match happened, the start of the argument
				// list, the frame saved before the prefix binding, env and globals; the search
				// restarts one cell further on, so each split is tried once.
				case 0:
					result = CollectSegments(((Compound)(state[0])).cdr, (Compound)(state[1]), (Frame)(state[2]), (Environment)(state[3]), (Globals)(state[4]));
					break;
				// arg holds one matching frame; the adjoined environment is also stored in the
				// shared static InternalFunction.addjoinresult before the body runs, and labels 3
				// and 4 do the same.
				case 1:
					InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
        			result = FinishCollect(InternalFunction.addjoinresult, (Globals)(state[0]));
					break;
				case 2:
					result = SearchSegments(((Compound)(state[0])).cdr, (Compound)(state[1]), (Frame)(state[2]), (Environment)(state[3]), (Globals)(state[4]));
					break;
				case 3:
					InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
        			result = DefineResults(InternalFunction.addjoinresult, (Globals)(state[0]));
					break;
				case 4:
					InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
        			result = ExpandCollection(InternalFunction.addjoinresult, (Globals)(state[0]));
					break;
				// arg is one goal list from EvaluateGoals; it is resolved again here and its frame
				// is adjoined to the environment passed in state, not to the closure's own env.
				case 5:
					result = ProcessAnswers(((Environment)(state[0])).adjoin((Frame)(ResolveSingleGoal((Compound)(arg), (Environment)(state[0]), (Globals)(state[1])).getHead())), (Globals)(state[1]));
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Matches args against the rule set picked by closureid. If exp is z143575, every frame
		/// from the match is fed to the body through flatmap; otherwise only the first frame is
		/// used and the body result is returned directly. closureid 3 always takes the direct path.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable test = null;
			switch (closureid)
			{
				case 3:
					test = BindPairArguments(args, env, globals);
	            	if (test != KStream.theEmptyStream) result = ExpandSolutions(env.adjoin((Frame)(test.getHead())), globals);
	            	break;
				case 2:
					test = BindInitialPairs(args, env, globals);
	            	if (test != KStream.theEmptyStream) if (exp != Symbols.z143575)  result = ExpandCollection(env.adjoin((Frame)(test.getHead())), globals); else result = test.flatmap(new GenericInternalFunction(this, 4, (object)(globals)));
	            	break;
				case 1:
					test = StartSearch(args, env, globals);
	            	if (test != KStream.theEmptyStream) if (exp != Symbols.z143575)  result = DefineResults(env.adjoin((Frame)(test.getHead())), globals); else result = test.flatmap(new GenericInternalFunction(this, 3, (object)(globals)));
	            	break;
				case 0:
					test = StartCollect(args, env, globals);
	            	if (test != KStream.theEmptyStream) if (exp != Symbols.z143575)  result = FinishCollect(env.adjoin((Frame)(test.getHead())), globals); else result = test.flatmap(new GenericInternalFunction(this, 1, (object)(globals)));
	            	break;
			}
			// Reached only when the match failed: with exp z143575 the caller gets the empty
			// stream, with another symbol it gets that symbol back, and anything else throws with
			// exp's text, or the fixed message when exp is null.
			if (test == KStream.theEmptyStream) if (exp == Symbols.z143575) result = KStream.theEmptyStream; // test failed
	            else if (exp is SymbolAtom) result = exp;
        		else throw new UnknownErrorException(exp != null ? exp.ToString() : "Out of the language");
			return result;
		}

		/// <summary>
		/// Rule set 3: exactly two arguments, the first bound to z143555 and the second to m43858;
		/// any other count fails. The frame itself is returned as the Flowable, and callers take it
		/// back with getHead.
		/// </summary>
		public Flowable BindPairArguments(Compound exp, Environment env, Globals globals) {Frame sframe = PairFrame.nil;
		if (exp.Length() == 2) {sframe = sframe.addBinding(new Binding(Symbols.z143555, exp.car));exp=exp.cdr;sframe = sframe.addBinding(new Binding(Symbols.m43858, exp.car));exp=exp.cdr;return sframe;} else return KStream.theEmptyStream;}

		/// <summary>
		/// Calls the function bound to z143859 with the m43858 value as its one argument, then
		/// passes each result to an ifinternalfunction carrying labels 3644 and 3643, which come
		/// back through ifmethod.
		/// </summary>
		public Flowable ExpandSolutions(Environment env, Globals globals) { return env.lookupVariable(Symbols.z143859).apply(env.lookupVariable(Symbols.m43858).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(3644, 3643, this, env, globals)); }

		/// <summary>
		/// Wraps the m43858 value in a one-element argument list; eval may hold several such lists.
		/// </summary>
		public Flowable EvaluateGoals(Environment env, Globals globals) {Flowable eval = env.lookupVariable(Symbols.m43858).cross(Compound.consFunc, Compound.nil);
		Flowable result = ResolveSingleGoal((Compound) eval.getHead(), env, globals);
	                      	    // The first list must have the shape ResolveSingleGoal accepts, a
	                      	    // single non-empty segment, or evaluation stops with an exception.
	                      	    if (KStream.theEmptyStream == result) throw new UnknownErrorException("Out of the language");
		    // With one list the frame already computed is used directly; otherwise every list, the
		    // first included, is resolved again through call label 5.
		    if (eval.isSingletonStream()) return ProcessAnswers((env.adjoin((Frame) result.getHead())), globals); else return eval.flatmap(new GenericInternalFunction(this,5, env, globals));}

		/// <summary>
		/// Calls m43828 with two arguments: m43840 applied to the z143555 value and the goal
		/// rewritten by ExpandClause, and m43850 applied to the remaining goals in the m43836
		/// segment.
		/// </summary>
		public Flowable ProcessAnswers(Environment env, Globals globals) { return env.lookupVariable(Symbols.m43828).apply(env.lookupVariable(Symbols.m43840).apply(env.lookupVariable(Symbols.z143555).cross(Compound.consFunc, ExpandClause(env, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.m43850).apply(env.lookupVariable(Symbols.m43836).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals); }

		/// <summary>
		/// Rewrites the first goal, bound to z143837, by trying three shapes in order. For example,
		/// (z143849 A B (m43816 P Q R)) binds A, B, P, Q and R, and becomes m43850 applied to
		/// (m43816 P) and to z143849 called with (m43816 Q), A, (m43816 R) and B.
		/// </summary>
		public Flowable ExpandClause(Environment env, Globals globals) {Sexp expr = env.lookupVariable(Symbols.z143837).getHead();
		Flowable result = null;
            Frame cframe = PairFrame.nil;
            // The third shape binds any expression, so it always matches when the first two fail;
            // it must stay last or it would hide them. A goal (z143855 B (m43816 P Q)) takes the
            // second branch and becomes m43850 applied to (m43816 P) and to z143855 called with
            // (m43816 Q) and B.
            if ((result = MatchHeadForm(expr, cframe, env, globals)) != KStream.theEmptyStream) { env = env.adjoin((Frame)(result.getHead()));return env.lookupVariable(Symbols.m43850).apply(env.lookupVariable(Symbols.m43816).apply(env.lookupVariable(Symbols.z143817).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.z143849).apply(env.lookupVariable(Symbols.m43816).apply(env.lookupVariable(Symbols.z143819).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.m43846).cross(Compound.consFunc, env.lookupVariable(Symbols.m43816).apply(env.lookupVariable(Symbols.z143843).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.m43820).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);}
	    		else if ((result = MatchSecondForm(expr, cframe, env, globals)) != KStream.theEmptyStream) { env = env.adjoin((Frame)(result.getHead()));return env.lookupVariable(Symbols.m43850).apply(env.lookupVariable(Symbols.m43816).apply(env.lookupVariable(Symbols.z143817).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.z143855).apply(env.lookupVariable(Symbols.m43816).apply(env.lookupVariable(Symbols.z143819).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.m43820).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);}
	    		else if ((result = BindSingleExpression(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) { env = env.adjoin((Frame)(result.getHead()));return env.lookupVariable(Symbols.m43850).apply(env.lookupVariable(Symbols.m43856).cross(Compound.consFunc, Compound.nil), null, globals);}
	    	      else return Globals.FALSE;}

		/// <summary>
		/// Catch-all match: binds the whole expression to m43856 and never fails.
		/// </summary>
		public Flowable BindSingleExpression(Sexp expr, Frame cframe, Environment env, Globals globals) {cframe = cframe.addBinding(new Binding(Symbols.m43856, expr));return cframe;}

		/// <summary>
		/// Second goal shape: a z143855 form whose arguments go to BindTailForms.
		/// </summary>
		public Flowable MatchSecondForm(Sexp exp, Frame cframe, Environment env, Globals globals) { if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Symbols.z143855)) != null) return BindTailForms(((Compound) exp).cdr, cframe, env, globals); else return KStream.theEmptyStream; }

		/// <summary>
		/// Binds the first argument to m43820 and then requires exactly one more argument, which
		/// must be an m43816 form.
		/// </summary>
		public Flowable BindTailForms(Compound exp, Frame cframe, Environment env, Globals globals) {if (exp != Compound.nil) {cframe = cframe.addBinding(new Binding(Symbols.m43820, exp.car));exp = exp.cdr;} else return KStream.theEmptyStream;
    		if (exp != Compound.nil && exp.cdr == Compound.nil) return MatchFirstForm(exp.car, cframe, env, globals);
    		    else return KStream.theEmptyStream;}

		public Flowable MatchFirstForm(Sexp exp, Frame cframe, Environment env, Globals globals) { if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Symbols.m43816)) != null) return BindLengthTwoPair(((Compound) exp).cdr, cframe, env, globals); else return KStream.theEmptyStream; }

		/// <summary>
		/// Needs exactly two arguments, bound to z143817 and z143819 in order; any other count
		/// fails.
		/// </summary>
		public Flowable BindLengthTwoPair(Compound exp, Frame cframe, Environment env, Globals globals) {if (exp.Length() == 2) {cframe = cframe.addBinding(new Binding(Symbols.z143817, exp.car));exp=exp.cdr;cframe = cframe.addBinding(new Binding(Symbols.z143819, exp.car));exp=exp.cdr;return cframe;} else return KStream.theEmptyStream;}

		/// <summary>
		/// First goal shape: a z143849 form whose arguments go to BindHeadForms.
		/// </summary>
		public Flowable MatchHeadForm(Sexp exp, Frame cframe, Environment env, Globals globals) { if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Symbols.z143849)) != null) return BindHeadForms(((Compound) exp).cdr, cframe, env, globals); else return KStream.theEmptyStream; }

		/// <summary>
		/// Needs exactly three arguments: the first is bound to m43846 and the second to m43820,
		/// and the third must pass MatchInnerForm; fewer or more fail.
		/// </summary>
		public Flowable BindHeadForms(Compound exp, Frame cframe, Environment env, Globals globals) {if (exp != Compound.nil) {cframe = cframe.addBinding(new Binding(Symbols.m43846, exp.car));exp = exp.cdr;} else return KStream.theEmptyStream;
    	    if (exp != Compound.nil) {cframe = cframe.addBinding(new Binding(Symbols.m43820, exp.car));exp = exp.cdr;} else return KStream.theEmptyStream;
    		if (exp != Compound.nil && exp.cdr == Compound.nil) return MatchInnerForm(exp.car, cframe, env, globals);
    		    else return KStream.theEmptyStream;}

		/// <summary>
		/// The third argument of the first shape must itself be an m43816 form.
		/// </summary>
		public Flowable MatchInnerForm(Sexp exp, Frame cframe, Environment env, Globals globals) { if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Symbols.m43816)) != null) return BindThreeArguments(((Compound) exp).cdr, cframe, env, globals); else return KStream.theEmptyStream; }

		/// <summary>
		/// Binds exactly three arguments to z143817, z143819 and z143843 in order; any other count
		/// fails.
		/// </summary>
		public Flowable BindThreeArguments(Compound exp, Frame cframe, Environment env, Globals globals) {if (exp.Length() == 3) {cframe = cframe.addBinding(new Binding(Symbols.z143817, exp.car));exp=exp.cdr;cframe = cframe.addBinding(new Binding(Symbols.z143819, exp.car));exp=exp.cdr;cframe = cframe.addBinding(new Binding(Symbols.z143843, exp.car));exp=exp.cdr;return cframe;} else return KStream.theEmptyStream;}

		/// <summary>
		/// Accepts only a one-element list whose element is a segment. For a segment (g1 g2 g3), g1
		/// is bound to z143837 and a segment over (g2 g3) to m43836; an empty segment fails.
		/// </summary>
		public Flowable ResolveSingleGoal(Compound exp, Environment env, Globals globals) {Frame cframe = PairFrame.nil;
    		if (exp != Compound.nil && exp.cdr == Compound.nil) return MatchSegmentElement(exp.car, cframe, env, globals);
    		    else return KStream.theEmptyStream;}

		public Flowable MatchSegmentElement(Sexp exp, Frame cframe, Environment env, Globals globals) {if (exp is SegmentAtom)return BindSegmentHead(((SegmentAtom)exp).segmentValue(), cframe, env, globals); else return KStream.theEmptyStream;}

		public Flowable BindSegmentHead(Compound exp, Frame cframe, Environment env, Globals globals) {if (exp != Compound.nil) {cframe = cframe.addBinding(new Binding(Symbols.z143837, exp.car));exp = exp.cdr;} else return KStream.theEmptyStream;
    		return BindSegmentRest(exp, exp, cframe, env, globals);}

		/// <summary>
		/// Binds everything from exp to the end of the list as one segment to m43836; this step
		/// never fails.
		/// </summary>
		public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) { return cframe = cframe.addBinding(new Binding(Symbols.m43836, new SegmentAtom(exp, Compound.nil))); }

		/// <summary>
		/// Rule set 2: exactly three arguments, the first bound to m43818 and the second to m43820,
		/// with the third an m43816 form checked by MatchFirstClause.
		/// </summary>
		public Flowable BindInitialPairs(Compound exp, Environment env, Globals globals) {Frame cframe = PairFrame.nil;
if (exp != Compound.nil) {
    				cframe = cframe.addBinding(new Binding(Symbols.m43818, exp.car));
    				exp = exp.cdr;
    			} else return KStream.theEmptyStream;
    		if (exp != Compound.nil) {cframe = cframe.addBinding(new Binding(Symbols.m43820, exp.car));exp = exp.cdr;} else return KStream.theEmptyStream;
    		if (exp != Compound.nil && exp.cdr == Compound.nil) return MatchFirstClause(exp.car, cframe, env, globals);
    		    else return KStream.theEmptyStream;}

		public Flowable MatchFirstClause(Sexp exp, Frame cframe, Environment env, Globals globals) { if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Symbols.m43816)) != null) return BindTypedPair(((Compound) exp).cdr, cframe, env, globals); else return KStream.theEmptyStream; }

		/// <summary>
		/// Both elements of the pair must pass AMHelper.isType against m43824; the first failed
		/// check ends the match with the empty stream, and a list of any other length fails too.
		/// </summary>
		public Flowable BindTypedPair(Compound exp, Frame cframe, Environment env, Globals globals) {if (exp.Length() == 2) {if (AMHelper.isType(Symbols.m43824, exp.car, env, globals)) cframe = cframe.addBinding(new Binding(Symbols.z143817, exp.car));else return KStream.theEmptyStream;exp=exp.cdr;if (AMHelper.isType(Symbols.m43824, exp.car, env, globals)) cframe = cframe.addBinding(new Binding(Symbols.z143819, exp.car));else return KStream.theEmptyStream;exp=exp.cdr;return cframe;} else return KStream.theEmptyStream;}

		/// <summary>
		/// Calls m43814 with four arguments: m43816 applied to the z143817 value, the m43818 value,
		/// m43816 applied to the z143819 value, and the m43820 value.
		/// </summary>
		public Flowable ExpandCollection(Environment env, Globals globals) { return env.lookupVariable(Symbols.m43814).apply(env.lookupVariable(Symbols.m43816).apply(env.lookupVariable(Symbols.z143817).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.m43818).cross(Compound.consFunc, env.lookupVariable(Symbols.m43816).apply(env.lookupVariable(Symbols.z143819).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.m43820).cross(Compound.consFunc, Compound.nil)))), null, globals); }

		/// <summary>
		/// Rule set 1: the whole argument list is both the scan position and the start of the
		/// segment.
		/// </summary>
		public Flowable StartSearch(Compound exp, Environment env, Globals globals) {Frame cframe = PairFrame.nil;
		    return SearchSegments(exp, exp, cframe, env, globals);}

		/// <summary>
		/// Splits the arguments into a leading segment, bound to m43556, and a final m43558 form.
		/// saveframe keeps the frame without the segment binding, so a resumed search can add its
		/// own.
		/// </summary>
		public Flowable SearchSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {Frame saveframe = cframe;
    		 Flowable result = null;
    		 // The segment object is bound once and then widened in place by setEnd as the loop
    		 // advances, so the binding covers the cells before exp.
    		 SegmentAtom seg = new SegmentAtom(iseg, exp);
			 cframe = cframe.addBinding(new Binding(Symbols.m43556, seg));
			 // MatchLastForm succeeds only on the last cell, so at most one position matches. For
			 // (a b (m43558 x y)) the loop fails on the first two cells, then binds m43556 to (a
			 // b) and z143559 to (x y); the promise resumes after that cell, where nothing is left
			 // to match.
			 for (;exp != Compound.nil;exp = exp.cdr,seg.setEnd(exp)) if((result = MatchLastForm(exp, cframe, env, globals)) != KStream.theEmptyStream) return result.interleave(new GenericPromise(this, 2, (object) exp, (object) iseg, (object) saveframe, (object) env, (object) globals));
    		 // After the loop exp is nil, so this returns the empty stream; an empty argument list
    		 // ends here as well.
    		 return MatchLastForm(exp, cframe, env, globals);}

		public Flowable MatchLastForm(Compound exp, Frame cframe, Environment env, Globals globals) {if (exp != Compound.nil && exp.cdr == Compound.nil) return MatchSeqForm(exp.car, cframe, env, globals);
    		    else return KStream.theEmptyStream;}

		/// <summary>
		/// The last argument must be an m43558 form; its arguments become the z143559 segment.
		/// </summary>
		public Flowable MatchSeqForm(Sexp exp, Frame cframe, Environment env, Globals globals) { if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Symbols.m43558)) != null) return BindSeqTail(((Compound) exp).cdr, cframe, env, globals); else return KStream.theEmptyStream; }

		public Flowable BindSeqTail(Compound exp, Frame cframe, Environment env, Globals globals) {return BindSeqSegment(exp, exp, cframe, env, globals);}

		public Flowable BindSeqSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) { return cframe = cframe.addBinding(new Binding(Symbols.z143559, new SegmentAtom(exp, Compound.nil))); }

		/// <summary>
		/// Body for rule set 1, run in an environment that holds m43556 and z143559 from the
		/// search.
		/// </summary>
		public Flowable DefineResults(Environment env, Globals globals) {
    // Defines z143555 as m43786 applied to the m43556 segment, and forces all its solutions before
    // the next step reads z143555.
    env.defineVariable(Symbols.z143555, env.lookupVariable(Symbols.m43786).apply(env.lookupVariable(Symbols.m43556).cross(Compound.appendFunc, Compound.nil), null, globals)).forceAllSolutions();
    // Then applies the result of MUtils.theexecuting, given a one-element compound of z143557 and
    // the new z143555 value, to m43558 applied to the z143559 segment; this is forced as well, and
    // only z143555 is returned.
    MUtils.theexecuting(new Compound(Symbols.z143557, Compound.nil), env.lookupVariable(Symbols.z143555)).apply(env.lookupVariable(Symbols.m43558).apply(env.lookupVariable(Symbols.z143559).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
    return env.lookupVariable(Symbols.z143555);}

		/// <summary>
		/// Rule set 0: the same search as StartSearch, resumed through call label 0 instead of 2.
		/// </summary>
		public Flowable StartCollect(Compound exp, Environment env, Globals globals) {
        Frame cframe = PairFrame.nil;
		    return CollectSegments(exp, exp, cframe, env, globals);}

		/// <summary>
		/// Same split as SearchSegments: the leading segment goes to m43556 and the final m43558
		/// form's arguments to z143559.
		/// </summary>
		public Flowable CollectSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {Frame saveframe = cframe;
    		 Flowable result = null;
    		 SegmentAtom seg = new SegmentAtom(iseg, exp);
			 cframe = cframe.addBinding(new Binding(Symbols.m43556, seg));
			 for (;exp != Compound.nil;exp = exp.cdr,seg.setEnd(exp)) if((result = MatchSingleForm(exp, cframe, env, globals)) != KStream.theEmptyStream) return result.interleave(new GenericPromise(this, 0, (object) exp, (object) iseg, (object) saveframe, (object) env, (object) globals));
    		 return MatchSingleForm(exp, cframe, env, globals);}

		public Flowable MatchSingleForm(Compound exp, Frame cframe, Environment env, Globals globals) {if (exp != Compound.nil && exp.cdr == Compound.nil) return MatchCollectForm(exp.car, cframe, env, globals);
    		    else return KStream.theEmptyStream;}

		public Flowable MatchCollectForm(Sexp exp, Frame cframe, Environment env, Globals globals) { if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Symbols.m43558)) != null) return BindCollectTail(((Compound) exp).cdr, cframe, env, globals); else return KStream.theEmptyStream; }

		public Flowable BindCollectTail(Compound exp, Frame cframe, Environment env, Globals globals) {return BindCollectSegment(exp, exp, cframe, env, globals);}

		public Flowable BindCollectSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) { return cframe = cframe.addBinding(new Binding(Symbols.z143559, new SegmentAtom(exp, Compound.nil))); }

		/// <summary>
		/// Body for rule set 0; it matches DefineResults except that z143555 is defined through
		/// z143769 rather than m43786.
		/// </summary>
		public Flowable FinishCollect(Environment env, Globals globals) {
    env.defineVariable(Symbols.z143555, env.lookupVariable(Symbols.z143769).apply(env.lookupVariable(Symbols.m43556).cross(Compound.appendFunc, Compound.nil), null, globals)).forceAllSolutions();
    MUtils.theexecuting(new Compound(Symbols.z143557, Compound.nil), env.lookupVariable(Symbols.z143555)).apply(env.lookupVariable(Symbols.m43558).apply(env.lookupVariable(Symbols.z143559).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
    return env.lookupVariable(Symbols.z143555);}

	}
}
