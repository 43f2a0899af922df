/*
 * Provides three closures that call function values named with CSymbolTableManager rather than
 * CVjProject, using the same bind-then-apply dispatch on an id. Each id takes a fixed count
 * checked with Length(). Id 0 takes three, bound as Name, Type and Dimens. Id 1 takes two, bound
 * as Name and ClassName. Id 2 takes three, bound as Name, ClassName and Dimens. No id here accepts
 * the empty list.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;


namespace Zenletia.JLCA.Closures {
	/// <summary>
	/// Ids 0 to 2 are handled. Any other value leaves result null.
	/// </summary>
	public class RecordClosure:ClosureAtom {private int closureid = 0;
		public RecordClosure(int cid, Environment env, Globals globals):base(env){closureid = cid;}
		/// <summary>
		/// A binder returns a frame or KStream.theEmptyStream, and only a frame leads to the
		/// applier, through env.adjoin. Example: id 1 with (n c) binds Name to n and ClassName to
		/// c, then calls the CSymbolTableManagerAddReferenceType value with PThis, n and c.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {Flowable result = null;
			Flowable binding = null;
			switch(closureid){
				case 2:binding = BindRecordFields(args, env, globals); if(binding != KStream.theEmptyStream)result = ApplyRecordFields(env.adjoin((Frame)binding.getHead()), globals); break;
				case 1:binding = BindPairFields(args, env, globals); if(binding != KStream.theEmptyStream)result = ApplyPairFields(env.adjoin((Frame)
				binding.getHead()), globals); break;
				case 0:binding = BindRecordSlots(args, env, globals); if(binding != KStream.theEmptyStream)result = ApplyRecordSlots(env.adjoin((Frame)binding.getHead()), 
				
				globals); break;}
			// With a wrong count, such as id 0 given two arguments, the result depends on exp.
			// CallXOperator gives the empty stream, another SymbolAtom is returned, and anything
			// else throws UnknownErrorException.
			if(binding == KStream.theEmptyStream)if(exp == SymbolNames.CallXOperator)result = KStream.theEmptyStream;
				else if (exp is SymbolAtom) result = exp; else throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			return result;}
		/// <summary>
		/// Steps through the list with exp = exp.cdr after each binding. The first, second and
		/// third elements go to Name, ClassName and Dimens.
		/// </summary>
		public Flowable BindRecordFields(Compound exp, Environment env, Globals globals){Frame frame = PairFrame.nil;
				if(exp.Length() == 3){frame = frame.addBinding(new Binding(SymbolNames.Name ,(Flowable)exp.car));
				exp = exp.cdr;frame = frame.addBinding(new Binding(SymbolNames.ClassName ,(Flowable)exp.car));
				exp = exp.cdr;frame = frame.addBinding(new Binding(SymbolNames.Dimens ,(Flowable)exp.car));
				exp = exp.cdr;return frame;}
				else return KStream.theEmptyStream;}
		public Flowable ApplyRecordFields(Environment env, Globals globals){return env.lookupVariable(SymbolNames.CSymbolTableManagerAddArrayReferenceType).apply(env.lookupVariable(SymbolNames.PThis).cross((InternalFunction)
				
				Compound.consFunc,env.lookupVariable(SymbolNames.Name).cross((InternalFunction)Compound.consFunc,env.lookupVariable(
				
				SymbolNames.ClassName).cross((InternalFunction)Compound.consFunc,env.lookupVariable(SymbolNames.Dimens).cross((InternalFunction)
				Compound.consFunc,(Flowable)Compound.nil)))),(Flowable)null
				,globals);}
		public Flowable BindPairFields(Compound exp, Environment env, Globals globals){Frame frame = PairFrame.nil;
				if(exp.Length() == 2){frame = frame.addBinding(new Binding(SymbolNames.Name ,(Flowable)exp.car));
				exp = exp.cdr;frame = frame.addBinding(new Binding(SymbolNames.ClassName ,(Flowable)exp.car));
				exp = exp.cdr;return frame;}
				else return KStream.theEmptyStream;}
		public Flowable ApplyPairFields(Environment env, Globals globals){return env.lookupVariable(SymbolNames.CSymbolTableManagerAddReferenceType).apply(env.lookupVariable(SymbolNames.PThis).cross((InternalFunction)
				
				Compound.consFunc,env.lookupVariable(SymbolNames.Name).cross((InternalFunction)Compound.consFunc,env.lookupVariable(
				
				SymbolNames.ClassName).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil))),(Flowable)null
				,globals);}
		/// <summary>
		/// Does the same three-step walk as BindRecordFields, but binds the middle element to Type.
		/// ApplyRecordSlots passes it between Name and Dimens.
		/// </summary>
		public Flowable BindRecordSlots(Compound exp, Environment env, Globals globals){Frame frame = PairFrame.nil;
				if(exp.Length() == 3){frame = frame.addBinding(new Binding(SymbolNames.Name ,(Flowable)exp.car));
				exp = exp.cdr;frame = frame.addBinding(new Binding(SymbolNames.Type ,(Flowable)exp.car));
				exp = exp.cdr;frame = frame.addBinding(new Binding(SymbolNames.Dimens ,(Flowable)exp.car));
				exp = exp.cdr;return frame;}
				else return KStream.theEmptyStream;}
		public Flowable ApplyRecordSlots(Environment env, Globals globals){return env.lookupVariable(SymbolNames.CSymbolTableManagerAddArrayPrimitiveType).apply(env.lookupVariable(SymbolNames.PThis).cross((InternalFunction)
				
				Compound.consFunc,env.lookupVariable(SymbolNames.Name).cross((InternalFunction)Compound.consFunc,env.lookupVariable(
				
				SymbolNames.Type).cross((InternalFunction)Compound.consFunc,env.lookupVariable(SymbolNames.Dimens).cross((InternalFunction)
				Compound.consFunc,(Flowable)Compound.nil)))),(Flowable)null
				,globals);}}}
