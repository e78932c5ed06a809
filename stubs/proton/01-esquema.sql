-- Próton (o ERP) no PostgreSQL 15, por trás do substituto do ODP.NET: as tabelas e colunas que o
-- DashBoard lê e grava. As BIG_* ficam no esquema dbauser (o search_path do banco também as acha sem
-- prefixo); o resto, em public. Números são NUMERIC (o substituto os devolve como decimal), datas são DATE.
-- Recriado a cada carga (stubs/servidores.sh start).
SET search_path = public, pg_catalog;
DROP SCHEMA IF EXISTS dbauser CASCADE;
DROP TABLE IF EXISTS public.tund_unidade, public.tped_pedido_venda, public.tped_historico_venda,
    public.tped_pedido_venda_item, public.tped_historico_venda_item, public.tmov_extra, public.tmov_extra_item,
    public.tmer_estoque, public.tmer_mercadoria, public.tmer_grupo_mercadoria, public.tmer_subgrupo_mercadoria,
    public.tfor_fornecedor, public.tsys_usuario;
CREATE SCHEMA dbauser;

CREATE TABLE public.tund_unidade (
    tund_unidade_pk numeric PRIMARY KEY,
    tund_fantasia text
);

CREATE TABLE public.tped_pedido_venda (
    tped_unidade_fk_pk numeric NOT NULL,
    tped_numero_pedido_pk numeric NOT NULL,
    tped_data_emissao date,
    tped_hora_emissao text,
    tped_status_pedido text,
    tped_natureza_movimentacao text,
    tped_origem_venda text,
    tped_caixa_fkn numeric,
    tped_qtde_unidades_merc numeric,
    tped_valor_total_pedido numeric(14,2),
    tped_valor_liquido_pedido numeric(14,2),
    tped_data_digitacao_inicio date,
    tped_hora_digitacao_inicio text,
    tped_data_digitacao_fim date,
    tped_hora_digitacao_fim text,
    PRIMARY KEY (tped_unidade_fk_pk, tped_numero_pedido_pk)
);
CREATE TABLE public.tped_historico_venda (LIKE public.tped_pedido_venda INCLUDING ALL);

CREATE TABLE public.tped_pedido_venda_item (
    tped_unidade_fk_pk numeric NOT NULL,
    tped_numero_pedido_fk_pk numeric NOT NULL,
    tped_sequencia_pk numeric NOT NULL,
    tped_codigo_pri_fk_pk numeric,
    tped_qtde_pedida numeric(12,3),
    tped_preco_venda numeric(12,2),
    tped_valor_total_item numeric(14,2),
    tped_valor_liquido_item numeric(14,2),
    PRIMARY KEY (tped_unidade_fk_pk, tped_numero_pedido_fk_pk, tped_sequencia_pk)
);
CREATE TABLE public.tped_historico_venda_item (LIKE public.tped_pedido_venda_item INCLUDING ALL);
CREATE INDEX ON public.tped_historico_venda (tped_data_emissao);
CREATE INDEX ON public.tped_historico_venda (tped_numero_pedido_pk);
CREATE INDEX ON public.tped_historico_venda_item (tped_numero_pedido_fk_pk);

CREATE TABLE public.tmov_extra (
    tmov_unidade_fk numeric NOT NULL,
    tmov_codigo_pk numeric NOT NULL UNIQUE,
    tmov_natureza_movimentacao text,
    tmov_estado_movimentacao text,
    tmov_apenas_impressao text,
    tmov_data_documento date,
    tmov_valor_total numeric(14,2),
    PRIMARY KEY (tmov_unidade_fk, tmov_codigo_pk)
);

CREATE TABLE public.tmov_extra_item (
    tmov_unidade_fk numeric NOT NULL,
    tmov_codigo_fk_pk numeric NOT NULL,
    tmov_codigo_pri_fkn numeric,
    tmov_qtde_impressao numeric(12,3)
);

CREATE TABLE public.tmer_grupo_mercadoria (
    tmer_grupo_mercadoria_pk text PRIMARY KEY,
    tmer_descricao text
);

CREATE TABLE public.tmer_subgrupo_mercadoria (
    tmer_subgrupo_mercadoria_pk text PRIMARY KEY,
    tmer_descricao text
);

CREATE TABLE public.tmer_mercadoria (
    tmer_codigo_pri_pk numeric PRIMARY KEY,
    tmer_descricao text,
    tmer_grupo_mercadoria_fk text,
    tmer_subgrupo_mercadoria_fk text
);

CREATE TABLE public.tfor_fornecedor (
    tfor_fornecedor_pk numeric PRIMARY KEY,
    tfor_nome_razao text
);

CREATE TABLE public.tmer_estoque (
    tmer_unidade_fk_pk numeric NOT NULL,
    tmer_codigo_pri_fk_pk numeric NOT NULL,
    tmer_custo_medio_real numeric(14,4),
    tmer_estoque_total numeric(14,3),
    tmer_fornecedor_principal_fk numeric,
    PRIMARY KEY (tmer_unidade_fk_pk, tmer_codigo_pri_fk_pk)
);

CREATE TABLE public.tsys_usuario (
    tsys_usuario_pk numeric PRIMARY KEY,
    tsys_nome text
);

CREATE TABLE dbauser.big_metas (
    mta_unidade_fk_pk numeric NOT NULL,
    mta_mes_ano date NOT NULL,
    mta_meta numeric(14,2),
    mta_big_meta numeric(14,2),
    mta_meta_tkt_medio numeric(14,4),
    PRIMARY KEY (mta_unidade_fk_pk, mta_mes_ano)
);

CREATE TABLE dbauser.big_metas_peso (
    mta_unidade_fk_pk numeric NOT NULL,
    mta_data date NOT NULL,
    mta_peso numeric(6,3),
    PRIMARY KEY (mta_unidade_fk_pk, mta_data)
);

CREATE TABLE dbauser.big_usuarios (
    usu_usuario_fk_pk numeric PRIMARY KEY,
    usu_admin text,
    usu_senha text,
    usu_diretoria text
);

CREATE TABLE dbauser.big_usuarios_acessos (
    usu_usuario_fk_pk numeric NOT NULL,
    usu_cod_unidade numeric NOT NULL,
    PRIMARY KEY (usu_usuario_fk_pk, usu_cod_unidade)
);

CREATE TABLE dbauser.big_checkouts (
    che_unidade_fk_pk numeric NOT NULL,
    che_descricao text NOT NULL,
    che_pdv_fk_pk numeric,
    che_balcao_fk_pk numeric,
    PRIMARY KEY (che_unidade_fk_pk, che_descricao)
);
