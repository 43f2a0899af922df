/*
 * Matches s-expression patterns against values held in the evaluator environment, producing
 * binding frames or the results of applying functions looked up there. Each matcher returns its
 * Frame extended with new bindings on success, or KStream.theEmptyStream on failure, so callers
 * can chain them. A segment matcher tries split points of a list in order. Each element is checked
 * for a functor shape, and each candidate name binding is filtered through an equality function.
 * Later steps are handed to flatmap or interleave as GenericInternalFunction or GenericPromise
 * objects carrying this closure, an integer code and captured arguments, so the remaining elements
 * are matched lazily for each frame. Entry points read their inputs from environment variables
 * named by TranslationSymbols.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__ofx_dbmmt_norrerex
{
	public partial class MatchClosure: ClosureAtom
	{
		/// <summary>
		/// Succeeds only for a list of exactly one element, binding MethodNameSymbol to it. An
		/// empty list or a longer one yields the empty stream.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				cframe=cframe.addBinding(new Binding(TranslationSymbols.MethodNameSymbol,(Flowable)exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Needs MethodNameSymbol, GetTypeSymbol and TheLeftSideSymbol already bound in env.
		/// </summary>
		public Flowable RunQuery(Environment env,Globals globals)
		{
			// Copies the MethodName value into TheMethodName, which ValidateBindings later
			// compares against. forceAllSolutions makes the assignment happen now rather than
			// lazily.
			env.setVariable(TranslationSymbols.TheMethodNameSymbol,env.lookupVariable(TranslationSymbols.MethodNameSymbol)).forceAllSolutions();
			// Applies the GetType value to the one-element list (TheLeftSide), passes that result
			// with the GetHandle symbol to MUtils.theexecuting, then applies whatever that returns
			// to an empty argument list.
			return MUtils.theexecuting(new Compound((Sexp)TranslationSymbols.GetHandleSymbol, (Compound)Compound.nil),env.lookupVariable(TranslationSymbols.GetTypeSymbol).apply(env.lookupVariable(TranslationSymbols.TheLeftSideSymbol).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals)).apply((Compound)Compound.nil,null,globals);
		}

		/// <summary>
		/// Accepts only an expression whose functor is the Dot symbol. Its argument list is then
		/// handed to BindTwoArguments.
		/// </summary>
		public Flowable BindFunctorArguments(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,TranslationSymbols.DotSymbol)) != null)
				return BindTwoArguments(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly two arguments. For (x m), TheLeftSide is bound to x and MethodName to
		/// m. Any other length yields the empty stream.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp.Length() == 2)
			{
				cframe=cframe.addBinding(new Binding(TranslationSymbols.TheLeftSideSymbol,(Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(TranslationSymbols.MethodNameSymbol,(Flowable)exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches the head of the PropertyDeclarations value as a segment of method forms. The
		/// result is Globals.TRUE when some match exists and Globals.FALSE otherwise.
		/// </summary>
		public Flowable TestPredicate(Environment env,Globals globals)
		{
			Sexp trm=(Sexp)env.lookupVariable(TranslationSymbols.PropertyDeclarationsSymbol).getHead();
			Flowable res=null;
			Frame framechain=PairFrame.nil;
			// Only the first frame of the match stream is adjoined. Other alternatives are not
			// examined.
			if((res=MatchSegmentAtom(trm,framechain,env,globals)) != KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)res.getHead());//match succeeds, add binding to the environment
				return Globals.TRUE;
			}
			else if((res=PassFrameThrough(trm,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)res.getHead());
				return Globals.FALSE;
			}
			else
				return Globals.FALSE;
		}

		/// <summary>
		/// Ignores its inputs and returns the given frame unchanged.
		/// </summary>
		public Flowable PassFrameThrough(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Anything that is not a SegmentAtom fails immediately with the empty stream.
		/// </summary>
		public Flowable MatchSegmentAtom(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp) is SegmentAtom)
				return MatchSegment(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchSegment(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return MatchSegmentElements(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// exp is the current split point and iseg the start of the whole list. Param1 is bound to
		/// the prefix from iseg up to exp, which starts out empty.
		/// </summary>
		public Flowable MatchSegmentElements(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Frame temp=cframe;
			Flowable matchresult=null;
			SegmentAtom segment=new SegmentAtom(iseg,exp);
			// The segment object is bound before the loop and then grown in place by setEnd.
			cframe=cframe.addBinding(new Binding(TranslationSymbols.Param1Symbol,(Flowable)segment));
			for(;(exp != Compound.nil);exp=(Compound)exp.cdr)
			{
				// On the first split point whose remaining elements match, those results are
				// returned, interleaved with a promise (code 16) that captures the same exp, iseg
				// and the original frame, so further alternatives are produced lazily.
				if((matchresult=MatchElementSequence(exp,cframe,env,globals)) != KStream.theEmptyStream)
				{
					Flowable temp2=matchresult;
					MatchClosure closure=this;
					GenericPromise temp3=new GenericPromise((DelayedCallInterface)closure,16,new object[]{exp,iseg,temp,env,globals});
					return temp2.interleave((Forzable)temp3);
				}
				// Widens the prefix by one element. For (a b c), after a failed attempt at a,
				// Param1 covers (a) and matching is retried from b.
				segment.setEnd(exp.cdr);
			}
			// Here exp is nil, so this always yields the empty stream.
			return MatchElementSequence(exp,cframe,env,globals);
		}

		/// <summary>
		/// Matches the first element, then applies continuation 15 with the rest of the list to
		/// every frame it produced.
		/// </summary>
		public Flowable MatchElementSequence(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp != Compound.nil)
			{
				Flowable matchresult=MatchFunctorExpression2(exp.car,cframe,env,globals);
				MatchClosure closure=this;
				GenericInternalFunction temp=new GenericInternalFunction((DelayedCallInterface)closure,15,new object[]{exp.cdr,env,globals});
				return matchresult.flatmap((InternalFunction)temp);
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable BindSegmentPrefix(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindSegmentValue(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Binds Param2 to the whole list from exp to its end. iseg is not used.
		/// </summary>
		public Flowable BindSegmentValue(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(TranslationSymbols.Param2Symbol,(Flowable)new SegmentAtom(exp,(Compound)Compound.nil)));
			return cframe;
		}

		/// <summary>
		/// Accepts only a form whose functor is the Method symbol and matches its arguments.
		/// </summary>
		public Flowable MatchFunctorExpression2(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,TranslationSymbols.MethodSymbol)) != null)
				return MatchFunctorArguments(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchFunctorArguments(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp != Compound.nil)
			{
				// Binds Name to the first argument and keeps the frame only if FilterMatchResult
				// accepts it.
				Flowable matchresult=FilterMatchResult(BindSingleElement(exp.car,cframe,env,globals),env,globals);
				MatchClosure closure=this;
				// Continuation 14 receives the remaining arguments and runs once per surviving
				// frame.
				GenericInternalFunction temp=new GenericInternalFunction((DelayedCallInterface)closure,14,new object[]{exp.cdr,env,globals});
				return matchresult.flatmap((InternalFunction)temp);
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable BindRestSegment(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindRestValue(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Binds Rest to everything from exp onward.
		/// </summary>
		public Flowable BindRestValue(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(TranslationSymbols.RestSymbol,(Flowable)new SegmentAtom(exp,(Compound)Compound.nil)));
			return cframe;
		}

		/// <summary>
		/// Evaluates ValidateBindings with the candidate frame adjoined. An empty result rejects
		/// the frame.
		/// </summary>
		public Flowable FilterMatchResult(Flowable matchresult,Environment env,Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable evallist=null;
			evallist=ValidateBindings(env.adjoin((Frame)matchresult),globals);
			if(evallist == KStream.theEmptyStream)
				evallist=KStream.theEmptyStream;
			else if(evallist.isSingletonStream())
			{
				// A single result keeps the original frame unless that result is Globals.FALSE.
				if(evallist != Globals.FALSE)
					evallist=matchresult;//match success
				else
					evallist=KStream.theEmptyStream;//match fail
			}
			else
			{
				Flowable temp=evallist;
				MatchClosure closure=this;
				// Several results are each passed to continuation 13, which captures the candidate
				// frame.
				GenericInternalFunction temp2=new GenericInternalFunction((DelayedCallInterface)closure,13,new object[]{matchresult});
				evallist=temp.flatmap((InternalFunction)temp2);
			}
			return evallist;
		}

		public Flowable ValidateBindings(Environment env,Globals globals)
		{
			// Applies the Equal function to the list (Name TheMethodName).
			return env.lookupVariable(TranslationSymbols.EqualSymbol).apply(env.lookupVariable(TranslationSymbols.NameSymbol).cross((InternalFunction)Compound.consFunc,env.lookupVariable(TranslationSymbols.TheMethodNameSymbol).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),null,globals);
		}

		/// <summary>
		/// Always succeeds, binding Name to exp.
		/// </summary>
		public Flowable BindSingleElement(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(TranslationSymbols.NameSymbol,(Flowable)exp));
			return cframe;
		}

		/// <summary>
		/// Defines Typename first because the argument list built on the next line looks it up.
		/// </summary>
		public Flowable DefineRule(Environment env,Globals globals)
		{
			((Sexp)env.defineVariable(TranslationSymbols.TypenameSymbol,MUtils.theexecuting(new Compound((Sexp)TranslationSymbols.NameSymbol, (Compound)Compound.nil),env.lookupVariable(TranslationSymbols.BaseTypeSymbol)))).forceAllSolutions();
			// Builds (DelegateInstantiated Typename ResolveMatch-result), applies PrintWarning to
			// it, then passes that single value to the AddPreStats member obtained from
			// StatementsControl. Forcing makes the call run before nil is returned.
			MUtils.theexecuting(new Compound((Sexp)TranslationSymbols.AddPreStatsSymbol, (Compound)Compound.nil),env.lookupVariable(TranslationSymbols.StatementsControlSymbol)).apply(env.lookupVariable(TranslationSymbols.PrintWarningSymbol).apply(env.lookupVariable(TranslationSymbols.DelegateInstantiatedSymbol).cross((InternalFunction)Compound.consFunc,env.lookupVariable(TranslationSymbols.TypenameSymbol).cross((InternalFunction)Compound.consFunc, ResolveMatch(env,globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))),null,globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil),null,globals).forceAllSolutions();
			return Compound.nil;
		}

		/// <summary>
		/// Result is the Param1 binding of the first match, Constants.SuccessAtom when the fallback
		/// frame is not the empty stream, or Globals.FALSE.
		/// </summary>
		public Flowable ResolveMatch(Environment env,Globals globals)
		{
			Sexp analyzeAsserted=(Sexp)env.lookupVariable(TranslationSymbols.ParamsSymbol).getHead();
            Flowable res = null;
			Frame framechain=PairFrame.nil;
			if((res=MatchSegmentSource(analyzeAsserted,framechain,env,globals)) != KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)res.getHead());//match succeeds, add binding to the environment
				// Param1 holds the argument of the first DollarId form matched.
				return env.lookupVariable(TranslationSymbols.Param1Symbol);
			}
			else if((res=PassFrameThroughSegment(analyzeAsserted,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)res.getHead());
				return Constants.SuccessAtom;
			}
			else
				return Globals.FALSE;
		}

		/// <summary>
		/// Ignores its inputs and returns the given frame unchanged.
		/// </summary>
		public Flowable PassFrameThroughSegment(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}

		public Flowable MatchSegmentSource(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp) is SegmentAtom)
				return MatchSegmentSequence(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches the first element, then applies continuation 12 with the remaining elements to
		/// each resulting frame. An empty list fails.
		/// </summary>
		public Flowable MatchSegmentSequence(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp != Compound.nil)
			{
				Flowable matchresult=MatchFunctorSegment(exp.car,cframe,env,globals);
				MatchClosure closure=this;
				GenericInternalFunction temp=new GenericInternalFunction((DelayedCallInterface)closure,12,new object[]{exp.cdr,env,globals});
				return matchresult.flatmap((InternalFunction)temp);
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable BindSegmentTail(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindSegmentTailValue(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Binds Param2 to the whole list from exp to its end. iseg is not used.
		/// </summary>
		public Flowable BindSegmentTailValue(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			cframe=cframe.addBinding(new Binding(TranslationSymbols.Param2Symbol,(Flowable)new SegmentAtom(exp,(Compound)Compound.nil)));
			return cframe;
		}

		/// <summary>
		/// Accepts only a form whose functor is the DollarId symbol.
		/// </summary>
		public Flowable MatchFunctorSegment(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,TranslationSymbols.DollarIdSymbol)) != null)
				return MatchSingleSegment(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly one argument, binding Param1 to it.
		/// </summary>
		public Flowable MatchSingleSegment(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				cframe=cframe.addBinding(new Binding(TranslationSymbols.Param1Symbol,(Flowable)exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
