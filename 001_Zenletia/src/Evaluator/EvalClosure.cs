/*
 * Implements the closures that manage a class's LocalClasses list and LocalVarsCount counter,
 * chosen by closureid. apply runs the matcher for that id, adjoins the resulting frame to the
 * captured environment, and runs the body. The body either appends to LocalClasses, searches it by
 * name, or increments the counter. The search is recursive: RunDefinition installs closure id 2 as
 * Find, whose body ExpandList continues through ifmethod labels that call Find again on the rest
 * of the list.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.Evaluator

{
	using InteropConstants = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.InteropConstants;
	using SymbolCatalog = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog;

using System.Collections.Generic;



	public class EvalClosure:ClosureAtom
	{
		/// <summary>
		/// Selects which matcher and body apply runs; it is set once in the constructor.
		/// </summary>
		private int closureid=0;


		public EvalClosure(int cid,Environment env,Globals globals):base(env){closureid=cid;}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal = null;
		
			// Labels come in pairs handed to ifinternalfunction, one per outcome of the preceding
			// test: 662/661 after IsEmptySegment, 660/659 after IsEqual, and 658/657 after the
			// constant TRUE.
			switch(label){ 
			// For a non-empty List, compares the first item of List's first entry with Name.
			// Example: List ((A ..) (B ..)) with Name B compares A with B; that fails, and the
			// search moves on to the rest of the list.
			case 661: retVal=env.lookupVariable(SymbolCatalog.IsEqual).apply(
				env.lookupVariable(SymbolCatalog.SegmentFirst).apply(env.lookupVariable(SymbolCatalog.SegmentFirst).apply(
				env.lookupVariable(SymbolCatalog.List).cross(Compound.consFunc,Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).cross(Compound.consFunc,Compound.nil),
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).cross(Compound.consFunc,env.lookupVariable(SymbolCatalog.Name).cross(Compound.consFunc,Compound.nil)),
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).flatmap(new ifinternalfunction(660,659,this,env,globals));break;
			// An exhausted list yields nil, which is what a search for an absent name returns.
			case 662: retVal=Compound.nil;break;
			case 659: retVal=((Sexp)Globals.TRUE).flatmap(new ifinternalfunction(658,657,this,env,globals));break;
			// On a match the whole entry is returned, e.g. (B ..) for Name B.
			case 660: retVal=env.lookupVariable(SymbolCatalog.SegmentFirst).apply(
				env.lookupVariable(SymbolCatalog.List).cross(Compound.consFunc,Compound.nil),
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);break;
			case 657: retVal=Globals.FALSE;break;
			// Recurses through Find on the rest of the list. Find and Name resolve in the
			// environment RunDefinition built, so every level compares against the same name.
			case 658: retVal=env.lookupVariable(SymbolCatalog.Find).apply(env.lookupVariable(SymbolCatalog.SegmentRest).apply(env.lookupVariable(SymbolCatalog.List).
				cross(Compound.consFunc,Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).cross(Compound.consFunc,Compound.nil),
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);break;
			}
			return retVal;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PushArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{		

		 // Reads LocalVarsCount, applies PlusSymbol to it and OneAtom, and stores the sum back
		 // with setVariable.
		 return env.setVariable(SymbolCatalog.LocalVarsCount,env.lookupVariable(SymbolCatalog.PlusSymbol).apply(env.lookupVariable(SymbolCatalog.LocalVarsCount).
			cross(Compound.consFunc,((Sexp)InteropConstants.OneAtom).cross(Compound.consFunc,Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals)); 
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOneArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    		// Succeeds only for exactly one argument and binds it to Name. Any other count gives
    		// the empty stream, which apply treats as a failed call.
    		Frame modenv=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    		if(!exp.Equals(Compound.nil) && exp.cdr.Equals(Compound.nil)) {
			modenv=modenv.addBinding((new Binding(SymbolCatalog.Name,(Flowable)exp.car)));
			return modenv;
		}
		return KStream.theEmptyStream;
	}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{		

		// Find is redefined on every lookup, in the environment holding Name, so the recursive
		// calls in ifmethod see this binding.
		env.defineVariable(SymbolCatalog.Find,(Flowable)new EvalClosure(2,env,globals))

			.forceAllSolutions();


		 return env.lookupVariable(SymbolCatalog.Find).apply(env.lookupVariable(SymbolCatalog.LocalClasses).
			cross(Compound.consFunc,Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals); 
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstParameter(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    		// Same one-argument rule as MatchOneArgument, but the argument is bound to List.
    		Frame modenv=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    		if(!exp.Equals(Compound.nil) && exp.cdr.Equals(Compound.nil)) {
			modenv=modenv.addBinding((new Binding(SymbolCatalog.List,(Flowable)exp.car)));
			return modenv;
		}
		return KStream.theEmptyStream;
	}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{		
		
		 return env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(SymbolCatalog.List).
			cross(Compound.consFunc,Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).flatmap(new ifinternalfunction(662,661,this,env,globals)); 
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    		// Same one-argument rule, but the argument is bound to Data.
    		Frame modenv=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    		if(!exp.Equals(Compound.nil) && exp.cdr.Equals(Compound.nil)) {
			modenv=modenv.addBinding((new Binding(SymbolCatalog.Data,(Flowable)exp.car)));
			return modenv;
		}
		return KStream.theEmptyStream;
	}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AppendToList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{		
		
		 // Rebuilds LocalClasses as a segment of its current entries followed by Data, e.g. (A)
		 // with Data B gives (A B).
		 return env.setVariable(SymbolCatalog.LocalClasses,env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.LocalClasses).
			cross(Compound.appendFunc,env.lookupVariable(SymbolCatalog.Data).cross(Compound.consFunc,Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals)); 
}

		public override Flowable apply(Compound args, Flowable exp, Globals globals) {

		   Flowable retVal=null;
		   Flowable tmpVal=null;
		   switch(closureid)
		   { 

		   // Each case runs its body only when the matcher produced a frame. That frame's head is
		   // then adjoined to the captured environment.
		   case 2:tmpVal=MatchFirstParameter(args,this.env,globals);if(tmpVal!=KStream.theEmptyStream) retVal=ExpandList(this.env.adjoin((Frame)tmpVal.getHead()),globals);break;
					// Closure 3 takes no arguments, so any non-empty args fall through to the
					// failure handling below.
					case 3:if(args.Equals(Compound.nil)) {tmpVal=PairFrame.nil;retVal=PushArgument(this.env.adjoin((Frame)tmpVal.getHead()),globals);}
		else tmpVal=KStream.theEmptyStream;break;
			case 1:tmpVal=MatchOneArgument(args,this.env,globals);if(tmpVal!=KStream.theEmptyStream) retVal=RunDefinition(this.env.adjoin((Frame)tmpVal.getHead()),globals);break;
					case 0:tmpVal=MatchListTail(args,this.env,globals);if(tmpVal!=KStream.theEmptyStream) retVal=AppendToList(this.env.adjoin((Frame)tmpVal.getHead()),globals);break;
				   }
		   // Handles a failed match in three ways. If exp is the CallXOperator symbol, compared by
		   // reference, the call yields the empty stream. Any other SymbolAtom is returned as is.
		   // Anything else throws UnknownErrorException with exp's text, or a fixed message when
		   // exp is null.
		   if(tmpVal==KStream.theEmptyStream)
				if((object)exp==(object)SymbolCatalog.CallXOperator) retVal=KStream.theEmptyStream;
				else if(exp is SymbolAtom) retVal=exp;
			else throw new UnknownErrorException(exp!=null?exp.ToString():"Out of the language");
		   return retVal;	
		}


	}
}
