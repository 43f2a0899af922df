using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__uzqft_norrerex
{
	/// <summary>
	/// The array type's (PairTypeConstructor, $array) three closures, which no file held: the
	/// first commit names RecordClosure in this module and nothing of that name is in it. Written
	/// from the sibling types, each taking one argument as theirs do (BindingClosure): 0
	/// (set-context-classification) stores it into context-classification, the slot the array
	/// defines as the reference types do (JLCA/LogicRules TypeRelation.DefineStorage, whose
	/// set-context-classification, ListClosure 2, stores it the same way); 1
	/// (set-parameters-list) stores it into parameters-list, as every sibling does; 2 (trans)
	/// takes the target language and gives (%array TYPE DIMS), the form the rules build for an
	/// array type elsewhere (JLCA/Closures3 ClosureRule, JLCA/Evaluation MtMapClosure), with the
	/// element type translated by -> as the $new-array rules translate theirs (JLCA/LogicRules
	/// SpecialFormClosure2.BuildExpansion) and the dimensions as they are.
	/// </summary>
	public class RecordClosure:ClosureAtom
	{
		private int closureid = 0;
		public RecordClosure(int cid,Environment env, Globals globals):base(env)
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
					if(solref != theEmptyStream)result = this.TranslateArray(this.env.adjoin((Frame)solref.getHead()),globals);
					break;
				case 1:
					solref = this.BindValue(args,this.env,globals);
					if(solref != theEmptyStream)result = this.AssignParameters(this.env.adjoin((Frame)solref.getHead()),globals);
					break;
				case 0:
					solref = this.BindBinding(args,this.env,globals);
					if(solref != theEmptyStream)result = this.AssignClassification(this.env.adjoin((Frame)solref.getHead()),globals);
					break;
			}
			if(solref == theEmptyStream)
				if(exp == Keywords.z125079) result = theEmptyStream;
				else if(exp is SymbolAtom) result = exp;
				else throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());
			return result;
		}
		public Flowable BindHead(Compound exp,Environment env,Globals globals)
		{
			Frame frame = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil){
				frame = frame.addBinding(new Binding(Keywords.m24494, (Flowable)exp.car));
				return frame;
			} else return theEmptyStream;
		}
		public Flowable TranslateArray(Environment env,Globals globals)
		{
			return env.lookupVariable(Keywords.PercentArray).apply(env.lookupVariable(Keywords.Arrow).apply(env.lookupVariable(Keywords.m25020).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Keywords.z125021).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable BindValue(Compound exp,Environment env,Globals globals)
		{
			Frame frame = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil){
				frame = frame.addBinding(new Binding(Keywords.z124481, (Flowable)exp.car));
				return frame;
			} else return theEmptyStream;
		}
		public Flowable AssignParameters(Environment env,Globals globals)
		{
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
		public Flowable AssignClassification(Environment env,Globals globals)
		{
			return env.setVariable(Keywords.z124435,env.lookupVariable(Keywords.m24478));
		}
	}
}
