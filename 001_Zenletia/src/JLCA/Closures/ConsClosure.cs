/*
 * Provides three closures with the same bind-then-apply dispatch on an id. Id 0 takes no arguments
 * and calls the CVjProjectGetTypeLibName value with PThis alone. Ids 1 and 2 each take one
 * argument, bound as AppletName or Url, and call CVjProjectGetAppletsParams or
 * CVjProjectConvertUrl with PThis and that argument.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Closures {
	/// <summary>
	/// Ranges over 0 to 2. Any other value matches no case and makes apply return null.
	/// </summary>
	public class ConsClosure:ClosureAtom {private int closureid = 0;
		public ConsClosure(int cid, Environment env, Globals globals):base(env){closureid = cid;}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {Flowable result = null;
			Flowable binding = null;
			switch(closureid){
				case 2:binding = BindPairArgument(args, env, globals); if(binding != KStream.theEmptyStream)result = BuildPairList(env.adjoin((Frame)binding.getHead()), globals); break;
				case 1:binding = BindListArgument(args, env, globals); if(binding != KStream.theEmptyStream)result = ReturnTailList(env.adjoin((Frame)binding.getHead()), globals); break;
				// Id 0 accepts only Compound.nil, paired with the empty frame PairFrame.nil. A
				// non-empty list counts as an arity mismatch.
				case 0:if(args == Compound.nil){binding = PairFrame.nil; result = EmptyListCall(env.adjoin((Frame) binding.getHead()), globals);}
				else binding = KStream.theEmptyStream; break;}
			// A mismatch never throws for a SymbolAtom exp: CallXOperator maps to the empty stream
			// and other symbols come back as they are. A non-symbol or null exp raises
			// UnknownErrorException.
			if(binding == KStream.theEmptyStream)if(exp == SymbolNames.CallXOperator)result = KStream.theEmptyStream;
				else if (exp is SymbolAtom) result = exp; else throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			return result;}
		/// <summary>
		/// This is the one-argument check for id 2. The list must be non-empty and its cdr must be
		/// Compound.nil, so (u) binds Url to u, while () or (u v) give the empty stream.
		/// </summary>
		public Flowable BindPairArgument(Compound exp, Environment env, Globals globals){Frame frame = PairFrame.nil;
				if(exp != Compound.nil && exp.cdr == Compound.nil){frame = frame.addBinding(new Binding(SymbolNames.Url ,(Flowable)exp.car));
				return frame;}
				else return KStream.theEmptyStream;}
		public Flowable BuildPairList(Environment env, Globals globals){return env.lookupVariable(SymbolNames.CVjProjectConvertUrl).apply(env.lookupVariable(SymbolNames.PThis).cross((InternalFunction)Compound.consFunc,env.lookupVariable(SymbolNames.Url).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null
				,globals);}
		public Flowable BindListArgument(Compound exp, Environment env, Globals globals){Frame frame = PairFrame.nil;
				if(exp != Compound.nil && exp.cdr == Compound.nil){frame = frame.addBinding(new Binding(SymbolNames.AppletName ,(Flowable)exp.car));
				return frame;}
				else return KStream.theEmptyStream;}
		public Flowable ReturnTailList(Environment env, Globals globals){return env.lookupVariable(SymbolNames.CVjProjectGetAppletsParams).apply(env.lookupVariable(SymbolNames.PThis).cross((InternalFunction)Compound.consFunc,env.lookupVariable(SymbolNames.AppletName).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null
				,globals);}
		public Flowable EmptyListCall(Environment env, Globals globals){return env.lookupVariable(SymbolNames.CVjProjectGetTypeLibName).apply(env.lookupVariable(
				SymbolNames.PThis).
				cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null
				,globals);}}}
