CREATE TABLE IF NOT EXISTS "Customer" (
    "CId" serial PRIMARY KEY,
    "CFirstName" varchar NOT NULL,
    "CLastName" varchar NOT NULL,
    "CAddress" varchar
);
CREATE TABLE IF NOT EXISTS "CustomerInvoice" (
    "InvoiceId" serial PRIMARY KEY,
    "CId" int4 NOT NULL CONSTRAINT "FK_CustomerInvoice_Customer" REFERENCES "Customer",
    "Date" timestamp NOT NULL,
    "Amount" numeric NOT NULL
);
