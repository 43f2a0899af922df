/*
 * Provides four closures that share one dispatch. The id given at construction picks a binder and
 * an applier. The binder checks the argument count and builds a frame. The applier reads the bound
 * names through that frame joined onto the captured env, then calls a looked-up function value
 * with PThis first and the bound values after it, chained through cross with Compound.consFunc and
 * ending at Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Closures {
	/// <summary>
	/// Sets the arity: id 0 takes no arguments, ids 1 and 3 take one, and id 2 takes two. It is set
	/// once and read only by apply.
	/// </summary>
	public class BindingClosure:ClosureAtom {private int closureid = 0;
		public BindingClosure(int cid, Environment env, Globals globals):base(env){closureid = cid;}
		/// <summary>
		/// Each case applies only when the binder did not return KStream.theEmptyStream. An id
		/// outside 0 to 3 leaves binding and result null, so apply returns null. Example: id 1 with
		/// (x) binds Name to x and returns what the CVjProjectAddReference value gives for PThis
		/// and x.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {Flowable result = null;
			Flowable binding = null;
			switch(closureid){
				case 3:binding = BindHeadArgument(args, env, globals); if(binding != KStream.theEmptyStream)result = ApplyHeadBinding(env.adjoin((Frame)binding.getHead()), globals); break;
				case 2:binding = BindTwoArguments(args, env, globals); if(binding != KStream.theEmptyStream)result = ApplyTwoBindings(env.adjoin((Frame)
				binding.getHead()), globals); break;
				case 1:binding = BindSingleArgument(args, env, globals); if(binding != KStream.theEmptyStream)result = ApplySingleBinding(env.adjoin((Frame)binding.getHead()), 
				
				globals); break;
				// Id 0 has no binder. Only Compound.nil passes, with the empty PairFrame.nil as
				// its frame, and any other list counts as a mismatch.
				case 0:if(args == Compound.nil){binding = PairFrame.nil; result = ApplyEmptyBinding(env.adjoin((Frame) binding.getHead()), globals);}
				else binding = KStream.theEmptyStream; break;}
			// On a mismatch, CallXOperator gives the empty stream and any other SymbolAtom is
			// returned unchanged. Anything else, null included, throws UnknownErrorException. For
			// example, id 2 given one argument returns exp.
			if(binding == KStream.theEmptyStream)if(exp == SymbolNames.CallXOperator)result = KStream.theEmptyStream;
				else if (exp is SymbolAtom) result = exp; else throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			return result;}
		/// <summary>
		/// Takes exactly one argument and binds it to FileName. Both () and (a b) give the empty
		/// stream.
		/// </summary>
		public Flowable BindHeadArgument(Compound exp, Environment env, Globals globals){Frame frame = PairFrame.nil;
				if(exp != Compound.nil && exp.cdr == Compound.nil){frame = frame.addBinding(new Binding(SymbolNames.FileName ,(Flowable)exp.car));
				return frame;}
				else return KStream.theEmptyStream;}
		public Flowable ApplyHeadBinding(Environment env, Globals globals){return env.lookupVariable(SymbolNames.CVjProjectGenerateStrongNameKey).apply(env.lookupVariable(SymbolNames.PThis).cross((InternalFunction)
				
				Compound.consFunc,env.lookupVariable(SymbolNames.FileName).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null
				,globals);}
		/// <summary>
		/// The length is checked with Length(). The first element is bound to Name and the second
		/// to Value.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals){Frame frame = PairFrame.nil;
				if(exp.Length() == 2){frame = frame.addBinding(new Binding(SymbolNames.Name ,(Flowable)exp.car));
				exp = exp.cdr;frame = frame.addBinding(new Binding(SymbolNames.Value ,(Flowable)exp.car));
				exp = exp.cdr;return frame;}
				else return KStream.theEmptyStream;}
		public Flowable ApplyTwoBindings(Environment env, Globals globals){return env.lookupVariable(SymbolNames.CVjProjectAddAssemblyInfo).apply(env.lookupVariable(SymbolNames.PThis).cross((InternalFunction)Compound.consFunc,env.lookupVariable(
				
				SymbolNames.Name).cross((InternalFunction)Compound.consFunc,env.lookupVariable(
				
				SymbolNames.Value).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil))),(Flowable)null
				,globals);}
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals){Frame frame = PairFrame.nil;
				if(exp != Compound.nil && exp.cdr == Compound.nil){frame = frame.addBinding(new Binding(SymbolNames.Name ,(Flowable)exp.car));
				return frame;}
				else return KStream.theEmptyStream;}
		public Flowable ApplySingleBinding(Environment env, Globals globals){return env.lookupVariable(SymbolNames.CVjProjectAddReference).apply(env.lookupVariable(SymbolNames.PThis).cross((InternalFunction)Compound.consFunc,env.lookupVariable(SymbolNames.Name).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null
				,globals);}
		public Flowable ApplyEmptyBinding(Environment env, Globals globals){return env.lookupVariable(SymbolNames.CVjProjectUsingWin32).apply(env.lookupVariable(

				SymbolNames.PThis).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null
				,globals);}}}
