using Zenletia.JLCA.Maps.SymbolTable;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using System;

    namespace Zenletia.JLCA.Maps
    {
    /// <summary>
    /// Rule closure for the nested form. When the matched expression is a PairFunctor call with two
    /// arguments, it builds an enumerator extended with the elements read from the second argument.
    /// </summary>
    public class com_ms_wfc_util_ArrayEnumerator_ArrayEnumerator : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
      public com_ms_wfc_util_ArrayEnumerator_ArrayEnumerator(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) { }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
              Zenletia.Kablok.Runtime.evaluator.environments.Environment callEnv = null;
              
              // Arguments are matched in the closure's own environment. callEnv holds the
              // AddItemsPattern binding that the evaluation step reads.
              callEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(  Zenletia.JLCA.Maps.Mappings.FormatPatterns.AddItemsPattern , args,env);
              return EvaluateNestedEnumeration(callEnv,globals);
            }
      
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNestedEnumeration(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
               Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(Zenletia.JLCA.Maps.Mappings.FormatPatterns.AddItemsPattern).getHead();
               Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
               Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		
		// Matching starts from an empty frame. A match adds bindings for both pair arguments,
		// while a wrong functor or a wrong argument count yields the empty stream.
		if ((ret = (MatchFunctorExpression(expr , cframe , env ,globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
			// Pushing the frame makes SecondPairVariable visible to ForceNestedEnumeration.
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ret.getHead());
			return ForceNestedEnumeration(env,globals);
		} else if ((ret = (ResolveNestedNilFrame(expr , Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil , env ,globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ret.getHead());
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		} else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
               }
       
      /// <summary>
      /// Accepts any expression and returns the frame it was given, unchanged.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveNestedNilFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { return cframe; }
       
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceNestedEnumeration(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
       // This is the same preparation as the plain form. It is forced before building so that its
       // effects come before any enumerator call.
       env.lookupVariable(Zenletia.JLCA.Maps.Mappings.FormatPatterns.PrepareEnvironment).apply(env.lookupVariable(Zenletia.JLCA.Maps.Mappings.FormatPatterns.EnvironmentArgument).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).forceAllSolutions();
       // Computes ExtendEnumerator(CombineResults(BuildEnumerator(WrapArgument(CreateArgument()),
       // EmptyMap.Value), WrapElements(ReadElements(SecondPairVariable)))). The first
       // CombineResults argument is the same value the plain form builds. Every argument list is
       // made with cross(consFunc, nil).
       return env.lookupVariable(Zenletia.JLCA.Maps.Mappings.FormatPatterns.ExtendEnumerator).apply(env.lookupVariable(Zenletia.JLCA.Maps.Mappings.FormatPatterns.CombineResults).apply(env.lookupVariable(Zenletia.JLCA.Maps.Mappings.FormatPatterns.BuildEnumerator).apply(env.lookupVariable(Zenletia.JLCA.Maps.Mappings.FormatPatterns.WrapArgument).apply(env.lookupVariable(Zenletia.JLCA.Maps.Mappings.FormatPatterns.CreateArgument).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.JLCA.Maps.Mappings.EmptyMap.Value.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Zenletia.JLCA.Maps.Mappings.FormatPatterns.WrapElements).apply(env.lookupVariable(Zenletia.JLCA.Maps.Mappings.FormatPatterns.ReadElements).apply(env.lookupVariable(Zenletia.JLCA.Maps.Mappings.FormatPatterns.SecondPairVariable).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals); } 
         /// <summary>
         /// The functor is checked before any binding is made. Only the argument list after the
         /// functor reaches BindPairArguments.
         /// </summary>
         public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    	// A null result from wfeFunctorCheckExpression means the head did not match PairFunctor.
    	if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp , Zenletia.JLCA.Maps.Mappings.FormatPatterns.PairFunctor ))!=null) return BindPairArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr , cframe , env ,globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
       }
     public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
	// Exactly two arguments are required. For (PairFunctor a b) the list is (a b), so
	// FirstPairVariable binds to a and SecondPairVariable binds to b. One or three arguments bind
	// nothing.
	if (exp.Length() == 2) {
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.Mappings.FormatPatterns.FirstPairVariable ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
		// Step to the second argument. The two bindings must follow argument order.
		exp = exp.cdr;
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.Mappings.FormatPatterns.SecondPairVariable ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
		exp = exp.cdr;
		return cframe;
	} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
    }
    }
