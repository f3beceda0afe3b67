using Soomla.Store;

public class StoreCredits: IStoreAssets {
	
	public int GetVersion() {
		return 2;
	}

	//Virtual Currencies
	public VirtualCurrency[] GetCurrencies() {
		return new VirtualCurrency[]{VIRTUAL_CURRENCY};
	}

	//Virtual Goods
	public VirtualGood[] GetGoods() {
		return new VirtualGood[]{
			NO_ADS_LTVG,
			CHAR_0, CHAR_1, CHAR_2, CHAR_3, CHAR_4, CHAR_5, CHAR_6, CHAR_7, CHAR_8, CHAR_9,
			CHAR_10, CHAR_11, CHAR_12, CHAR_13, CHAR_14, CHAR_15, CHAR_16, CHAR_17, CHAR_18, CHAR_19,
			CHAR_20, CHAR_21, CHAR_22, CHAR_23, CHAR_24, CHAR_25, CHAR_26, CHAR_27, CHAR_28, CHAR_29,
			CHAR_30, CHAR_31, CHAR_32, CHAR_33, CHAR_34, CHAR_35, CHAR_36, CHAR_37, CHAR_38, CHAR_39,
			CHAR_40, CHAR_41, CHAR_42, CHAR_43, CHAR_44, CHAR_45, CHAR_46, CHAR_47, CHAR_48, CHAR_49,
			CHAR_50, CHAR_51, CHAR_52, CHAR_53, CHAR_54, CHAR_55, CHAR_56, CHAR_57, CHAR_58, CHAR_59,
			CHAR_60
		};
	}

	//Virtual Currency Packs
	public VirtualCurrencyPack[] GetCurrencyPacks() {
		return new VirtualCurrencyPack[]{
			BUY_RUBY
		};
	}

	//Virtual Categories
	public VirtualCategory[] GetCategories() {
		return new VirtualCategory[]{};
	}

	/** Static Final Members **/

	//Virtual Currencies
	public static VirtualCurrency VIRTUAL_CURRENCY = new VirtualCurrency(
		"Crrency",       // name
		"",                             				// description
		StoreIDS.VIRTUAL_CURRENCY       				// item id
	);

	//Virtual Goods
	public static VirtualGood NO_ADS_LTVG =	new LifetimeVG(
		"No Ads", 									// name
		"No More Ads!",                             // description
		StoreIDS.REMOVE_AD, 						// item id
		new PurchaseWithMarket(
			StoreIDS.BUILD_ID + StoreIDS.REMOVE_AD, 	// product Id 
			0.99									// market price 
		)	
	);

	public static VirtualGood CHAR_0 = new LifetimeVG(
	    "Character",                                 // name
	    "",                                // description
	    StoreIDS.CHARACTER_0,                        // item id
        new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
            StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
            100                                // amount
        )
    );

	public static VirtualGood CHAR_1 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_1,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_2 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_2,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_3 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_3,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_4 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_4,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_5 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_5,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_6 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_6,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_7 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_7,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_8 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_8,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_9 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_9,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_10 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_10,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_11 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_11,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_12 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_12,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_13 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_13,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_14 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_14,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_15 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_15,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_16 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_16,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_17 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_17,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_18 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_18,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_19 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_19,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_20 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_20,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_21 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_21,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_22 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_22,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_23 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_23,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_24 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_24,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_25 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_25,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_26 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_26,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_27 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_27,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_28 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_28,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_29 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_29,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_30 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_30,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_31 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_31,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_32 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_32,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_33 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_33,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_34 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_34,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_35 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_35,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_36 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_36,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_37 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_37,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_38 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_38,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_39 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_39,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_40 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_40,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_41 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_41,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_42 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_42,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_43 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_43,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_44 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_44,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_45 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_45,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_46 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_46,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_47 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_47,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_48 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_48,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_49 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_49,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_50 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_50,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_51 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_51,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_52 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_52,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_53 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_53,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_54 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_54,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_55 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_55,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_56 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_56,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_57 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_57,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_58 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_58,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_59 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_59,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualGood CHAR_60 = new LifetimeVG(
		"Character",                                 // name
		"",                                // description
		StoreIDS.CHARACTER_60,                        // item id
		new PurchaseWithVirtualItem(                // purchase type: pay with virtual item
			StoreIDS.VIRTUAL_CURRENCY,       // virtual item of payment
			100                                // amount
		)
	);

	public static VirtualCurrencyPack BUY_RUBY = new VirtualCurrencyPack(
		"1000 Rubies",
		"Get 1000 Rubies", // description
		StoreIDS.BUY_1000_RUBY, // item id
		1000, // how many do we give?
		StoreIDS.VIRTUAL_CURRENCY, // the currency associated with this pack
		new PurchaseWithMarket(
			StoreIDS.BUILD_ID + StoreIDS.BUY_1000_RUBY, // product Id 
			0.99								    // market price 
		)
	);

}
