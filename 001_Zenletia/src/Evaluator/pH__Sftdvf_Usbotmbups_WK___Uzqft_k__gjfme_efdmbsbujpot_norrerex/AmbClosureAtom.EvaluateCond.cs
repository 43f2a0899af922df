/*
 * Pattern matching and condition reduction for AmbClosureAtom, working on s-expressions held in
 * environment variables and producing Flowable results. Each matcher takes an expression and a
 * Frame of bindings. It returns a Frame when the pattern fits and KStream.theEmptyStream when it
 * does not. Segment matchers walk the splits of a list, binding the growing prefix and testing the
 * remainder. EvaluateMatchTest and EvaluateSegmentMatch start from an empty PairFrame and turn the
 * outcome into Globals.TRUE or Globals.FALSE.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gjfme_efdmbsbujpot_norrerex
{
	using JavaTypeNames = Zenletia.Evaluator.FieldDeclarations.JavaTypeNames;
	using SymbolRegistry = Zenletia.Evaluator.FieldDeclarations.SymbolRegistry;
	using System;
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
    /// <summary> Compiled rules
    /// </summary>
	public partial class AmbClosureAtom:ClosureAtom
	{
		public Flowable EvaluateCond(Environment env,Globals globals)
		{
		
			// The FieldDecls value is turned into a one-element argument list by cross with
			// Compound.consFunc and Compound.nil. SegmentRest is applied to that list, and each of
			// its results is wrapped the same way for EmptySegmentPredicate. Every result then
			// passes through three ifinternalfunction steps in the order written.
			return env.lookupVariable(SymbolRegistry.EmptySegmentPredicateSymbol).apply(env.lookupVariable(SymbolRegistry.SegmentRestSymbol).apply(env.lookupVariable(SymbolRegistry.FieldDeclsSymbol).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).flatmap(new ifinternalfunction(814,813,this,env,globals)).flatmap(new ifinternalfunction(816,815,this,env,globals)).flatmap(new ifinternalfunction(818,817,this,env,globals))
				;
		}
		
		public Flowable EvaluateMatchTest(Environment env,Globals globals)
		{
		
			// Only the head of the Modifiers stream is matched, so any later values in that stream
			// play no part.
			Sexp exp = env.lookupVariable(SymbolRegistry.ModifiersSymbol).getHead();
			Flowable res = null;
			Frame cframe = PairFrame.nil;
			// A match from an empty frame adjoins the first resulting frame to the environment and
			// yields TRUE; no match falls through to the next check.
			if((res = MatchSegmentExpression2(exp,cframe,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) res.getHead());
				return Globals.TRUE;
			}
			// This fallback yields FALSE whether or not it produces a frame; a frame only decides
			// whether anything is adjoined.
			if((res = ResolveFrame(exp,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) res.getHead());
				return Globals.FALSE;
			}
			return Globals.FALSE;
		}
		
		public Flowable ResolveFrame(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
		
			// The incoming frame is returned unchanged, whatever the expression is.
			return cframe;
		}
		
		public Flowable MatchSegmentExpression2(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
		
			// Only a SegmentAtom can match, and its segmentValue list is then searched for a
			// split. Any other expression gives the empty stream.
			if(exp is SegmentAtom)
			{
				return MatchSegmentCompound(((Sexp) ((SegmentAtom) exp)).segmentValue(),cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSegmentCompound(Compound exp,Frame cframe,Environment env,Globals globals)
		{
		
			return MatchSegmentSequence(exp,exp,cframe,env,globals);
		}
		
		public Flowable MatchSegmentSequence(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
		
			Frame returnFrame = cframe;
			Flowable res = null;
			// vseg starts empty, from iseg to exp (both the list start), and is bound to M1Symbol.
			// Because the loop moves its end with setEnd, the bound atom always covers the
			// elements already skipped.
			SegmentAtom vseg = new SegmentAtom(iseg, exp);
			// Rule Sv (Variable check)
			cframe = cframe.addBinding(new Binding(SymbolRegistry.M1Symbol, vseg));
			// Iterate over all combinations
			for(;exp != Compound.nil; exp = exp.cdr, vseg.setEnd(exp))
				if((res = MatchCompoundRest(exp,cframe,env,globals)) != KStream.theEmptyStream)
				{
					// The first split whose remainder matches returns at once, interleaved with a
					// GenericPromise that holds the current position, the segment start and the
					// frame from before the M1 binding. For (a b c), M1 covers (), (a), (a b) and
					// finally (a b c); at that last split the remainder is nil, so
					// MatchCompoundRest yields the empty stream.
					return res.interleave(new GenericPromise(this,76,new Object[]{exp, iseg, returnFrame, env, globals}));
				}
			// Eval the last one
			return MatchCompoundRest(exp,cframe,env,globals);
		}
		
		public Flowable MatchCompoundRest(Compound exp,Frame cframe,Environment env,Globals globals)
		{
		
			if(exp != Compound.nil)
			{
				// The element at the split must satisfy MatchExpressionRest, and each frame
				// continues with the following elements through a GenericInternalFunction. An
				// empty remainder therefore never matches.
				Flowable res = MatchExpressionRest(exp.car,cframe,env,globals);
				return res.flatmap(new GenericInternalFunction(this,75,new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindSegmentSelf(Compound exp,Frame cframe,Environment env,Globals globals)
		{
		
			return BindSegment4(exp,exp,cframe,env,globals);
		}
		
		public Flowable BindSegment4(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
		
			// M2Symbol is bound to the whole remaining list, as a SegmentAtom ending at
			// Compound.nil, and the extended frame is the result.
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.M2Symbol, new SegmentAtom(exp, Compound.nil)))
				;
		}
		
		public Flowable MatchExpressionRest(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
		
			Frame returnFrame = cframe;
			Flowable res = null;
			res = MatchFunctorHead4(exp,cframe,env,globals);
			// Results of the FinalSymbol check come first, interleaved with a GenericPromise that
			// carries the expression and the incoming frame.
			return res.interleave(new GenericPromise(this,74,new Object[]{exp, returnFrame, env, globals}));
		}
		
		public Flowable MatchSexp(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
		
			return MatchFunctorTail2(exp,cframe,env,globals);
		}
		
		public Flowable MatchFunctorTail2(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
		
			// A non-null result from wfeFunctorCheckExpression is used as a Compound whose cdr
			// holds the arguments. For StaticSymbol, those arguments must be empty.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.StaticSymbol)) != null)
			{
				return MatchEmptyTail4(((Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchEmptyTail4(Compound exp,Frame cframe,Environment env,Globals globals)
		{
		
			// An empty argument list succeeds by returning the frame itself as the result; any
			// argument fails.
			if(exp == Compound.nil)
				return cframe;
			else return KStream.theEmptyStream
				;
		}
		
		public Flowable MatchFunctorHead4(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
		
			// The FinalSymbol check works like MatchFunctorTail2: a FinalSymbol form with no
			// arguments matches, and one with an argument does not.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.FinalSymbol)) != null)
			{
				return MatchArgumentsEnd(((Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchArgumentsEnd(Compound exp,Frame cframe,Environment env,Globals globals)
		{
		
			if(exp == Compound.nil)
				return cframe;
			else return KStream.theEmptyStream
				;
		}
		
		public Flowable ReduceCondition3(Sexp arg,Environment env,Globals globals)
		{
		
			// Symbolic conditions throw instead of returning a stream, so only constants are
			// reduced.
			if(arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			// Only the Globals.FALSE instance, compared by reference, leads to the type check.
			// GetCompleteName runs on the Type variable, and each name is consed onto a list
			// holding ScrollBarClass. Equal is applied to that pair before a
			// GenericInternalFunction step. Any other constant is returned unchanged.
			if(arg == Globals.FALSE)
				return env.lookupVariable(SymbolRegistry.EqualSymbol).apply(MUtils.theexecuting(new Compound(SymbolRegistry.GetCompleteNameSymbol, Compound.nil),env.lookupVariable(SymbolRegistry.TypeSymbol)).apply(Compound.nil,null,globals).cross(Compound.consFunc, ((Sexp) JavaTypeNames.ScrollBarClass).cross(Compound.consFunc,Compound.nil)),null,globals).flatmap(new GenericInternalFunction(this,73,new Object[]{env, globals}));
			else return arg
				;
		}
		
		public Flowable ReduceConditionChecked(Sexp arg,Environment env,Globals globals)
		{
		
			if(arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			// This follows ReduceCondition3 but compares against FileDialogClass, with an extra
			// ifinternalfunction step between Equal and the final GenericInternalFunction.
			if(arg == Globals.FALSE)
				return env.lookupVariable(SymbolRegistry.EqualSymbol).apply(MUtils.theexecuting(new Compound(SymbolRegistry.GetCompleteNameSymbol, Compound.nil),env.lookupVariable(SymbolRegistry.TypeSymbol)).apply(Compound.nil,null,globals).cross(Compound.consFunc, ((Sexp) JavaTypeNames.FileDialogClass).cross(Compound.consFunc,Compound.nil)),null,globals).flatmap(new ifinternalfunction(812,811,this,env,globals)).flatmap(new GenericInternalFunction(this,72,new Object[]{env, globals}));
			else return arg
				;
		}
		
		public Flowable EvaluateSegmentMatch(Environment env,Globals globals)
		{
		
			// Same flow as EvaluateMatchTest, but it matches the head of FieldDecls with the term
			// matchers.
			Sexp exp = env.lookupVariable(SymbolRegistry.FieldDeclsSymbol).getHead();
			Flowable res = null;
			Frame cframe = PairFrame.nil;
			if((res = MatchSegmentTerm(exp,cframe,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) res.getHead());
				return Globals.TRUE;
			}
			if((res = ResolveSegmentFrame(exp,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) res.getHead());
				return Globals.FALSE;
			}
			return Globals.FALSE;
		}
		
		public Flowable ResolveSegmentFrame(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
		
			return cframe;
		}
		
		public Flowable MatchSegmentTerm(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
		
			if(exp is SegmentAtom)
			{
				return MatchSegmentCompoundTerm(((Sexp) ((SegmentAtom) exp)).segmentValue(),cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSegmentCompoundTerm(Compound exp,Frame cframe,Environment env,Globals globals)
		{
		
			return MatchSegmentTermSequence(exp,exp,cframe,env,globals);
		}
		
		public Flowable MatchSegmentTermSequence(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
		
			Frame returnFrame = cframe;
			Flowable res = null;
			// Same split search as MatchSegmentSequence, with the prefix bound to Step1Symbol and
			// each remainder tried by MatchTermRest.
			SegmentAtom vseg = new SegmentAtom(iseg, exp);
			// Rule Pv (Variable check)
			cframe = cframe.addBinding(new Binding(SymbolRegistry.Step1Symbol, vseg));
			// Iterate over all combinations
			for(;exp != Compound.nil; exp = exp.cdr, vseg.setEnd(exp))
				if((res = MatchTermRest(exp,cframe,env,globals)) != KStream.theEmptyStream)
				{
					return res.interleave(new GenericPromise(this,71,new Object[]{exp, iseg, returnFrame, env, globals}));
				}
			// Eval the last one
			return MatchTermRest(exp,cframe,env,globals);
		}
		
		public Flowable MatchTermRest(Compound exp,Frame cframe,Environment env,Globals globals)
		{
		
			if(exp != Compound.nil)
			{
				// The element at the split must be a FieldDeclSymbol form, and its frames continue
				// with the rest of the list.
				Flowable res = MatchTermHead(exp.car,cframe,env,globals);
				return res.flatmap(new GenericInternalFunction(this,70,new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindTerm(Compound exp,Frame cframe,Environment env,Globals globals)
		{
		
			return BindTermSegment(exp,exp,cframe,env,globals);
		}
		
		public Flowable BindTermSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
		
			// Step2Symbol is bound to the whole remaining list, and that frame is the result.
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.Step2Symbol, new SegmentAtom(exp, Compound.nil)))
				;
		}
		
		public Flowable MatchTermHead(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
		
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.FieldDeclSymbol)) != null)
			{
				return MatchTermPair(((Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchTermPair(Compound exp,Frame cframe,Environment env,Globals globals)
		{
		
			// Exactly three arguments are required: the first binds NameSymbol, the second binds
			// DimensionsSymbol, and the last is matched as the body. For (x 2 b), Name is x,
			// Dimensions is 2 and b goes to MatchTermBody; two or four arguments give the empty
			// stream.
			if(exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.NameSymbol, exp.car));
				exp = exp.cdr;
			}
			else return KStream.theEmptyStream;
			if(exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.DimensionsSymbol, exp.car));
				exp = exp.cdr;
			}
			else return KStream.theEmptyStream;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchTermBody(exp.car,cframe,env,globals);
			else return KStream.theEmptyStream
				;
		}
		
		public Flowable MatchTermBody(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
		
			// The body must be a NewSymbol form; anything else gives the empty stream.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.NewSymbol)) != null)
			{
				return MatchTermSingle(((Compound) exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchTermSingle(Compound exp,Frame cframe,Environment env,Globals globals)
		{
		
			// The NewSymbol form needs exactly one argument, which EvaluateBody receives with the
			// frame already holding Name and Dimensions.
			if(exp != Compound.nil && exp.cdr == Compound.nil)
				return EvaluateBody(exp.car,cframe,env,globals);
			else return KStream.theEmptyStream
				;
		}
	}
}
