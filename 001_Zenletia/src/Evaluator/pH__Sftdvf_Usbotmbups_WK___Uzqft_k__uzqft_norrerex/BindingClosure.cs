/*
 * Dispatches a one-argument call on the closure id set at construction. Each id binds the single
 * argument to its own keyword in a fresh frame, adjoins that frame to the captured environment and
 * runs one body method against it. Id 2 calls the function bound to Keywords.z124491 with no
 * arguments, id 1 copies the argument into Keywords.z124437, and id 0 yields Compound.nil. An
 * argument list that does not hold exactly one element goes to the shared fallback at the end of
 * apply.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__uzqft_norrerex
{
	public class BindingClosure:ClosureAtom
	{
		private int closureid = 0;
		public BindingClosure(int cid,Environment env, Globals globals):base(env)
		{
			this.closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable solref = null;
			switch(this.closureid)
			{
				case 2:
					solref = this.BindHead(args,this.env,globals);
					if(solref != theEmptyStream)result = this.ApplyNamedFunction(this.env.adjoin((Frame)solref.getHead()),globals);
					break;
				case 1:
					solref = this.BindValue(args,this.env,globals);
					if(solref != theEmptyStream)result = this.AssignFromLookup(this.env.adjoin((Frame)solref.getHead()),globals);
					break;
				case 0:
					solref = this.BindBinding(args,this.env,globals);
					if(solref != theEmptyStream)result = this.ReturnNil(this.env.adjoin((Frame)solref.getHead()),globals);
					break;
			}

			// When the bind fails, exp decides the result: Keywords.z125079 gives theEmptyStream,
			// a SymbolAtom is returned unchanged, and anything else throws, with "Out of the
			// language" as the message for a null exp. An id other than 0, 1 or 2 leaves solref
			// null, so this branch is skipped and apply returns null.
			if(solref == theEmptyStream)
				if(exp == Keywords.z125079) result = theEmptyStream;
				else if(exp is SymbolAtom) result = exp;
				else throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());;

			return result;
		}

		public Flowable BindHead(Compound exp,Environment env,Globals globals)
		{
			Frame frame = PairFrame.nil;
			// Only a one-element list matches: for (x) the frame binds Keywords.m24494 to x, while
			// () or (x y) return theEmptyStream.
			if(exp != Compound.nil && exp.cdr == Compound.nil){
				frame = frame.addBinding(new Binding(Keywords.m24494, (Flowable)exp.car));
				return frame;
			} else return theEmptyStream;
		}
		public Flowable ApplyNamedFunction(Environment env,Globals globals)
		{
			return env.lookupVariable(Keywords.z124491).apply(Compound.nil, null, globals);
		}
		public Flowable BindValue(Compound exp,Environment env,Globals globals)
		{
			Frame frame = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil){
				frame = frame.addBinding(new Binding(Keywords.z124481, (Flowable)exp.car));
				return frame;
			} else return theEmptyStream;
		}
		public Flowable AssignFromLookup(Environment env,Globals globals)
		{
			// BindValue has already bound Keywords.z124481 to the argument, so a call with (x)
			// ends by setting Keywords.z124437 to x.
			return env.setVariable(Keywords.z124437,env.lookupVariable(Keywords.z124481));
		}
		public Flowable BindBinding(Compound exp,Environment env,Globals globals)
		{
			Frame frame = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil){
				frame = frame.addBinding(new Binding(Keywords.m24478, (Flowable)exp.car));
				return frame;
			} else return theEmptyStream;
		}
		public Flowable ReturnNil(Environment env,Globals globals)
		{
			return Compound.nil;
		}
	}
}
