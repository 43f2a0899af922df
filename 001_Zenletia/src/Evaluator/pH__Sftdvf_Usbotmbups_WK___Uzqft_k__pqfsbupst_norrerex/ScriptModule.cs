using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

using Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__puifs_tubufnfout_norrerex;
using BackwardConstructor = Zenletia.Evaluator.Operators.BackwardConstructor;
using ForwardConstructor = Zenletia.Evaluator.Operators.ForwardConstructor;
using RelationDeclaration = Zenletia.Evaluator.Constructors.RelationConstructor;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__pqfsbupst_norrerex {
	public class ScriptModule : FileBase {

		public int initialize(Environment env, Globals globals) {

			PrimitiveInitializer.initializeprimitives(env);
			Flowable tmp0 = EvaluateTopLevelForms(env, globals);
			
			// Each registration returns a lazy Flowable, so forceAllSolutions is called on it at
			// once to make the definition actually take effect before the next one runs.
			tmp0.forceAllSolutions(); // consumirlo!
			// The registrations run in a fixed order, one after another, and each is forced before
			// the next starts. Reorder them only if no later definition looks up a symbol that an
			// earlier one defines.
			// In label order the 26 slots are the module's 26 rules; where the first commit named a
			// class no file holds, the slot registers the rule that stands in its place. Slots 1-2
			// share one tag as 3-4 do ($- and its unary form): $+ (ExpressionTypeConstructor, label
			// 2015) and its unary form (VarsType, 2043).
			Flowable tmp1 = Zenletia.Evaluator.TypeOperators.ExpressionTypeConstructor.Declare(Symbols.BaseTypeSymbol, env, globals);
			
			tmp1.forceAllSolutions(); // consumirlo!
			Flowable tmp2 = VarsType.init(Symbols.BaseTypeSymbol, env, globals);
			
			tmp2.forceAllSolutions(); // consumirlo!
			Flowable tmp3 = PairTypeConstructor.RegisterPairType(Symbols.PairTypeSymbol, env, globals);
			
			tmp3.forceAllSolutions(); // consumirlo!
			// This call is given PairTypeSymbol, the same symbol as the pair-type registration
			// above, so it runs on a functor that has already been registered.
			Flowable tmp4 = UnaryTypeConstructor.RegisterTypeConstructor(Symbols.PairTypeSymbol, env, globals);
			
			tmp4.forceAllSolutions(); // consumirlo!
			Flowable tmp5 = ReferenceTypeConstructor.DefineReferenceConstructor(Symbols.ReferenceSymbol, env, globals);
			
			tmp5.forceAllSolutions(); // consumirlo!
			Flowable tmp6 = ObjectTypeConstructor.DefineTypeConstructor(Symbols.ObjectSymbol, env, globals);
			
			tmp6.forceAllSolutions(); // consumirlo!
			// $% is registered under its own tag (the constructor's z118799); ListSymbol is the
			// "type" store every rule keeps.
			Flowable tmp7 = ListConstructor.CreateConstructor(Symbols.z118799, env, globals);
			
			tmp7.forceAllSolutions(); // consumirlo!
			Flowable tmp8 = RuleConstructor.CreateConstructor(Symbols.RuleSymbol, env, globals);
			
			tmp8.forceAllSolutions(); // consumirlo!
			Flowable tmp9 = QueryRelation.DefineQuery(Symbols.QuerySymbol, env, globals);
			
			tmp9.forceAllSolutions(); // consumirlo!
			Flowable tmp10 = AssertRelation.DefineAssert(Symbols.AssertSymbol, env, globals);
			
			tmp10.forceAllSolutions(); // consumirlo!
			// $and, $or, $! (TypeOperators.cs, labels 2067, 2069, 2071).
			Flowable tmp11 = Zenletia.Evaluator.TypeOperators.BinaryTypeConstructor.f1(Symbols.ClauseSymbol, env, globals);
			
			tmp11.forceAllSolutions(); // consumirlo!
			Flowable tmp12 = Zenletia.Evaluator.TypeOperators.PairTypeConstructor.f1(Symbols.ClauseConstructorSymbol, env, globals);
			
			tmp12.forceAllSolutions(); // consumirlo!
			Flowable tmp13 = Zenletia.Evaluator.TypeOperators.ValueTypeConstructor.f1(Symbols.FunctionSymbol, env, globals);
			
			tmp13.forceAllSolutions(); // consumirlo!
			Flowable tmp14 = RecordTypeForm.DefineType(Symbols.RecordTypeSymbol, env, globals);
			
			tmp14.forceAllSolutions(); // consumirlo!
			Flowable tmp15 = TypeDeclaration.DeclareTypeVariable(Symbols.TypeVariableSymbol, env, globals);
			
			tmp15.forceAllSolutions(); // consumirlo!
			Flowable tmp16 = RelationDeclaration.DeclareRelation(Symbols.RestSymbol, env, globals);
			
			tmp16.forceAllSolutions(); // consumirlo!
			Flowable tmp17 = TypeDeclarer.DeclareAndDefine(Symbols.TypeTag, env, globals);
			
			tmp17.forceAllSolutions(); // consumirlo!
			Flowable tmp18 = RecordTypeConstructor.DeclareTypeConstructor(Symbols.RecordConstructorSymbol, env, globals);
			
			tmp18.forceAllSolutions(); // consumirlo!
			// $equal-bit-xor and $bit-not (Sfdv_Usbot_WK.cs PairConstructor 2083, SingleConstructor 2085).
			Flowable tmp19 = PairConstructor.Define(Symbols.VariantSymbol, env, globals);
			
			tmp19.forceAllSolutions(); // consumirlo!
			Flowable tmp20 = SingleConstructor.Define(Symbols.VariantFormSymbol, env, globals);
			
			tmp20.forceAllSolutions(); // consumirlo!
			// $< (CollectConstructor, label 2088, the rule before $<= and $>=): this slot held a
			// stand-in without closures while the constructor had no caller.
			Flowable tmp21 = CollectConstructor.Define(Symbols.CollectTypeSymbol, env, globals);
			
			tmp21.forceAllSolutions(); // consumirlo!
			Flowable tmp22 = BackwardConstructor.DeclareConstructor(Symbols.BackwardSymbol, env, globals);
			
			tmp22.forceAllSolutions(); // consumirlo!
			Flowable tmp23 = ForwardConstructor.DeclareConstructor(Symbols.ForwardSymbol, env, globals);
			
			tmp23.forceAllSolutions(); // consumirlo!
			Flowable tmp24 = SingletonRelation.DefineSingleton(Symbols.SingletonSymbol, env, globals);
			
			tmp24.forceAllSolutions(); // consumirlo!
			Flowable tmp25 = ReversePairRelation.DefineReversePair(Symbols.ReversePairSymbol, env, globals);
			
			tmp25.forceAllSolutions(); // consumirlo!
			Flowable tmp26 = PairRelation.DefineRelation(Symbols.PairRelationSymbol, env, globals);
			
			tmp26.forceAllSolutions(); // consumirlo!
			// Returns 1 only after every registration has been forced; any exception from a
			// registration leaves the environment partly set up.
			return 1;
		} //~ initialize

		/// <summary>
		/// Forces the empty compound 40 times and returns it, so the forceAllSolutions call in
		/// initialize always has nothing to consume.
		/// </summary>
		public Flowable EvaluateTopLevelForms(Environment env,Globals globals) {
			for (int i = 0; i < 40; i++)
				((Sexp)Compound.nil).forceAllSolutions();
			return Compound.nil;
		} //~
	} //~ ScriptModule


	//</of-class:module!$Sftdvf?UsbotmbupsWK_!Uzqft-_k-_pqfsbupst?norrerex>

} // end namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__pqfsbupst_norrerex
