/*
 * Matches an argument list as a prefix, one typed element and a remainder. After the functor is
 * dropped, each position whose element passes AMHelper.isType for VjThisInit gives a frame. That
 * frame binds Symbol1 to the elements before the typed one and Symbol2 to those after it.
 * Solutions are produced lazily: the first split found is interleaved with a GenericPromise, which
 * call resumes at the next position.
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
using Zenletia.Kablok.Runtime.evaluator.primitives;

namespace Zenletia.Evaluator
{
	using SymbolCatalog = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog;

	public class SegmentProperty:Property
	{

		public Flowable MatchSegment(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeCheckExpression(exp))!=null) return ProcessSegment((Compound)exp,cframe,env,globals);
			return KStream.theEmptyStream;		

		}
				
		public Flowable ProcessSegment(Compound exp,Frame cframe,Environment env,Globals globals)
		{			
			// The first element is the functor and is skipped. The remaining list is both where
			// the scan starts and the fixed start of every prefix segment.
			if(!exp.Equals(Compound.nil)) exp=exp.cdr; 
			else return KStream.theEmptyStream;
			return MatchSegmentElements(exp,exp,cframe,env,globals);
		}


		public Flowable MatchSegmentElements(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Frame origFrame=cframe;
			Flowable retVal=null;
			// amodseg is bound before the loop and then changed by setEnd as exp advances, so the
			// bound prefix always ends at the element being tested. Example: for (a T b) with only
			// T typed, testing T leaves Symbol1 as [a] and Symbol2 as (b).
			SegmentAtom amodseg=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp); 
			cframe=cframe.addBinding(new Binding(SymbolCatalog.Symbol1,(Flowable)amodseg));
			for(;!exp.Equals(Compound.nil);exp=exp.cdr,amodseg.setEnd(exp))
				if((retVal=MatchTypedHead(exp,cframe,env,globals))!=KStream.theEmptyStream) 
				return (retVal).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,0,new object[]{exp,iseg,origFrame,env,globals})); 
			// Reached with exp at nil, where MatchTypedHead always returns the empty stream, which
			// ends the enumeration.
			return MatchTypedHead(exp,cframe,env,globals);
		}



		public Flowable MatchTypedHead(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(!exp.Equals(Compound.nil)) { if(!AMHelper.isType( SymbolCatalog.VjThisInit,exp.car,env,globals))return KStream.theEmptyStream;exp=exp.cdr;}
			else return KStream.theEmptyStream;
			return BindRemainingSegment(exp,exp,cframe,env,globals);
		}

		public Flowable BindRemainingSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			// Symbol2 spans from just after the typed element to the end of the list.
			return cframe=cframe.addBinding((new Binding(SymbolCatalog.Symbol2,
				(Flowable) new SegmentAtom(exp,Compound.nil))));		
		}


		public SegmentProperty(Environment e,Globals g){ this.env=e; this.globals=g;type=SymbolCatalog.VjThisInit;e.defineVariable(SymbolCatalog.VjThisInit,(Flowable)this);}

		public override Flowable call(int label,object[] state,Sexp arg)
		{
			Flowable retVal=null;
			switch(label){
			// Resumes one element past the saved position, with the same list start and the
			// original frame.
			case 0: retVal=MatchSegmentElements(((Compound)state[0]).cdr,(Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]); break;
			};
		return retVal;
		}


		public override Flowable smatch(Sexp exp,Environment env,Globals globals)
		{
     		Frame frame=PairFrame.nil;
			Flowable retVal=null;
			retVal=MatchSegment(exp,frame, env,globals);
			return retVal;
		}
	}
}
